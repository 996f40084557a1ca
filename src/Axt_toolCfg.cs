using System.Collections.Generic;
using System.Linq;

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
            return DataTable.Rows(path).Where(c => c.Length == 3).Select(c => c.Select(int.Parse).ToArray()).ToList();
        }
    }
}
