/*
 * Settings are read and written straight through PlayerPrefs with no cache here, so a setter's
 * value is seen by the next getter at once; the Save methods only flush PlayerPrefs to storage,
 * and any one of them flushes every pending key, not only its own.
 */
using UnityEngine;

namespace Admin
{
    /// <summary>
    /// The settings, kept in PlayerPrefs: the language (0 simplified Chinese, 1 traditional, 2
    /// English; by default the device's), sound (0 on, 1 off), frame rate (0 30 fps, 1 45, 2 60)
    /// and the two auto-save toggles. Each Save writes them out.
    /// </summary>
    public static class StorageManager
    {
        public static int langNum
        {
            // Until a language is stored, the default is worked out again on each read: a Chinese
            // system language gives 0, any other gives 2.
            get { return PlayerPrefs.GetInt("langNum", IsChineseDevice() ? 0 : 2); }
            set { PlayerPrefs.SetInt("langNum", value); }
        }

        public static int soundValue
        {
            get { return PlayerPrefs.GetInt("soundValue", 0); }
            set { PlayerPrefs.SetInt("soundValue", value); }
        }

        public static int fpsValue
        {
            get { return PlayerPrefs.GetInt("fpsValue", 2); }
            set { PlayerPrefs.SetInt("fpsValue", value); }
        }

        public static bool canAutoTaskFinish
        {
            // Booleans are stored as 1 or 0, and any other stored number reads as false.
            get { return PlayerPrefs.GetInt("canAutoTaskFinish", 0) == 1; }
            set { PlayerPrefs.SetInt("canAutoTaskFinish", value ? 1 : 0); }
        }

        public static bool canAutoTaskOverNight
        {
            get { return PlayerPrefs.GetInt("canAutoTaskOverNight", 0) == 1; }
            set { PlayerPrefs.SetInt("canAutoTaskOverNight", value ? 1 : 0); }
        }

        private static bool IsChineseDevice()
        {
            SystemLanguage language = Application.systemLanguage;
            return language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified || language == SystemLanguage.ChineseTraditional;
        }

        /// <summary>
        /// The setter has already written the key, so calling these Save methods in any order gives
        /// the same result.
        /// </summary>
        public static void SaveLangNum()
        {
            PlayerPrefs.Save();
        }

        public static void SaveSoundValue()
        {
            PlayerPrefs.Save();
        }

        public static void SaveFpsValue()
        {
            PlayerPrefs.Save();
        }

        public static void SaveCanAutoTaskFinish()
        {
            PlayerPrefs.Save();
        }

        public static void SaveCanAutoTaskOverNight()
        {
            PlayerPrefs.Save();
        }
    }
}
