/*
 * Holds a language tag that Init sets from the device's system language and GetiPhoneLanguage
 * returns; it stays "en" until Init runs.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads the device's preferred language as a tag such as "zh-Hans-CN".
/// </summary>
public static class EncryptHashTable
{
    private static string language = "en";

    public static void Init()
    {
        switch (Application.systemLanguage)
        {
            // Plain Chinese, with no script given, is treated as Simplified.
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
                language = "zh-Hans-CN";
                break;
            case SystemLanguage.ChineseTraditional:
                language = "zh-Hant-TW";
                break;
            default:
                // Other languages take the first neutral culture whose English name matches the
                // enum name, so French gives "fr"; with no match, "en".
                CultureInfo culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                    .FirstOrDefault(c => c.EnglishName == Application.systemLanguage.ToString());
                language = culture != null ? culture.Name : "en";
                break;
        }
    }

    public static string GetiPhoneLanguage()
    {
        return language;
    }
}
