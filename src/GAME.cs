using System.Collections.Generic;
using Events.Data;
using UnityEngine;

/// <summary>
/// Global game settings: the current language as the device names it, and the pay config.
/// </summary>
public static partial class GAME
{
    public static partial class GLOBAL
    {
        /// <summary>
        /// The pay config; db_payCost is the gold that one pay gives (5 when unset).
        /// </summary>
        public static Dictionary<string, string> PayEntry = new Dictionary<string, string>();

        public static class LangPackage
        {
            public static class ListLang
            {
                public static SystemLanguage mCurLanguage
                {
                    get
                    {
                        int langNum = LangData.instance.langNum;
                        return langNum == 0 ? SystemLanguage.SimplifiedChinese : (langNum == 1 ? SystemLanguage.ChineseTraditional : SystemLanguage.English);
                    }
                }
            }
        }
    }
}
