using System.Collections.Generic;

namespace Events
{
    /// <summary>
    /// The tools' configs by id.
    /// </summary>
    public static class Axt_toolCfg
    {
        public static Dictionary<int, Axt_tool> configs = new Dictionary<int, Axt_tool>();

        public static Axt_tool GetById(int id)
        {
            Axt_tool config;
            return configs.TryGetValue(id, out config) ? config : null;
        }
    }
}
