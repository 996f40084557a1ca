using System.Collections.Generic;
using UnityEngine;

namespace Events
{
    /// <summary>
    /// The tools' configs by cid, read from Resources/Data/Axt_tool.txt.
    /// </summary>
    public static class Axt_toolCfg
    {
        public static Dictionary<int, Axt_tool> configs = Read();

        public static Axt_tool GetById(int id)
        {
            Axt_tool config;
            return configs.TryGetValue(id, out config) ? config : null;
        }

        private static Dictionary<int, Axt_tool> Read()
        {
            Dictionary<int, Axt_tool> read = new Dictionary<int, Axt_tool>();
            foreach (int[] row in ReadRows("Data/Axt_tool"))
            {
                read[row[0]] = new Axt_tool { Xnamel = row[1], Xtext = row[2] };
            }
            return read;
        }

        /// <summary>
        /// The rows of a config table under Resources: tab-separated numbers (id, name id, text
        /// id) after a header line.
        /// </summary>
        public static List<int[]> ReadRows(string path)
        {
            List<int[]> rows = new List<int[]>();
            string[] lines = Resources.Load<TextAsset>(path).text.Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] c = lines[i].TrimEnd('\r').Split('\t');
                if (c.Length == 3)
                {
                    rows.Add(new int[] { int.Parse(c[0]), int.Parse(c[1]), int.Parse(c[2]) });
                }
            }
            return rows;
        }
    }
}
