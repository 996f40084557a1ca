/*
 * Reads the ability table once, as the class is first used, with the tool table's row reader;
 * GetById gives null for an unknown id.
 */
using System.Collections.Generic;

namespace Events
{
    /// <summary>
    /// The abilities' configs by id (a TinengChange), read from Resources/Data/Axt_tineng.txt.
    /// </summary>
    public static class Axt_tinengCfg
    {
        public static Dictionary<int, Axt_tineng> configs = Read();

        public static Axt_tineng GetById(int id)
        {
            Axt_tineng config;
            return configs.TryGetValue(id, out config) ? config : null;
        }

        private static Dictionary<int, Axt_tineng> Read()
        {
            Dictionary<int, Axt_tineng> read = new Dictionary<int, Axt_tineng>();
            foreach (int[] row in Axt_toolCfg.ReadRows("Data/Axt_tineng"))
            {
                // A repeated id keeps its last row, e.g. two rows with id 5 leave the second.
                read[row[0]] = new Axt_tineng { Xnamel = row[1], Xtext = row[2] };
            }
            return read;
        }
    }
}
