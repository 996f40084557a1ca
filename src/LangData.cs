using System.Collections.Generic;
using Admin;
using UnityEngine;

namespace Events.Data
{
    /// <summary>
    /// The game's texts in each language, read from Resources/Lang.txt: a key (a number or a
    /// name), then the text in simplified Chinese, traditional Chinese and English, tab-separated.
    /// langNum chooses the column: 0 simplified, 1 traditional, 2 English.
    /// </summary>
    public class LangData : MonoBehaviour
    {
        public static LangData instance;

        public int langNum;

        private Dictionary<string, string[]> texts = new Dictionary<string, string[]>();

        private void Awake()
        {
            instance = this;
            foreach (string line in Resources.Load<TextAsset>("Lang").text.Split('\n'))
            {
                string[] c = line.TrimEnd('\r').Split('\t');
                if (c.Length == 4)
                {
                    this.texts[c[0]] = new string[] { c[1], c[2], c[3] };
                }
            }
            this.ChangeLangNum(StorageManager.langNum);
        }

        public string GetStringById(int id)
        {
            return this.GetStringByKey(id.ToString());
        }

        /// <summary>
        /// The text of the key in the current language, or the key itself when it has none.
        /// </summary>
        public string GetStringByKey(string key)
        {
            string[] row;
            return this.texts.TryGetValue(key, out row) ? row[this.langNum] : key;
        }

        /// <summary>
        /// Switches every reader of the language: this table, LangUtil's maps and the home labels.
        /// </summary>
        public void ChangeLangNum(int num)
        {
            this.langNum = num;
            GameData.lang = num == 0 ? Language.CN : (num == 1 ? Language.CN_FANTI : Language.EN);
            DBManager.instance.language = num == 2 ? 1 : num + 2;
        }
    }
}
