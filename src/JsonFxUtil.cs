using System.Text.Json;

/// <summary>
/// Writes an object's public fields and properties as JSON.
/// </summary>
public class JsonFxUtil
{
    private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

    public static string ToJsonFx(object obj)
    {
        return JsonSerializer.Serialize(obj, options);
    }
}
