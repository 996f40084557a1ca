// Stand-in for Unity's Application: the device facts come from settings (environment variables):
// SECURITY_DATA (persistentDataPath, default ./data), SECURITY_PLATFORM (default Android),
// SECURITY_LANGUAGE (default English) and SECURITY_IDENTIFIER; the app's version, the phone's
// system (SystemInfo) and its network are those of the stand-in phone.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
        English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian = 18, Icelandic,
        Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
        Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        SimplifiedChinese = ChineseSimplified
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    /// <summary>The stand-in phone's system: Android 11 (API level 30), or iOS 14 on an iPhone.</summary>
    public static class SystemInfo
    {
        public static string operatingSystem => Application.platform == RuntimePlatform.IPhonePlayer ? "iOS 14.0" : "Android OS 11 / API-30";
    }

    public static class Application
    {
        /// <summary>A setting of the stand-ins (an environment variable), or fallback when unset.</summary>
        internal static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        public static RuntimePlatform platform => Enum.Parse<RuntimePlatform>(Setting("SECURITY_PLATFORM", "Android"), true);

        public static SystemLanguage systemLanguage => Enum.Parse<SystemLanguage>(Setting("SECURITY_LANGUAGE", "English"), true);

        public static string identifier => Setting("SECURITY_IDENTIFIER", "com.security.game");

        /// <summary>The app's version, as its build gives it.</summary>
        public static string version => "1.0";

        public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;

        /// <summary>The stand-in phone is on a local network.</summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>The folder of the program, which holds Resources/ as a project's Assets folder does.</summary>
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/');

        public static string persistentDataPath => Path.GetFullPath(Setting("SECURITY_DATA", "./data"));

        public static string loadedLevelName => SceneManagement.SceneManager.GetActiveScene().name;

        public static int targetFrameRate { get; set; } = -1;

        internal static bool quitting;

        /// <summary>Ends the run: the Host stops reading commands, and PlayerPrefs are saved.</summary>
        public static void Quit() => quitting = true;

        /// <summary>The phone would open the address in its browser; the stand-in prints it.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }
}
