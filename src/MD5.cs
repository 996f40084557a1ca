using System.Text;

/// <summary>
/// The signature of a ranking request.
/// </summary>
public static class MD5
{
    /// <summary>
    /// The MD5 of the UTF-8 text, in lower-case hex.
    /// </summary>
    public static string md5(string text)
    {
        return System.Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text)));
    }
}
