using System.Collections.Generic;

namespace Events
{
    /// <summary>
    /// The abilities' configs by id.
    /// </summary>
    public static class Axt_tinengCfg
    {
        public static Dictionary<int, Axt_tineng> configs = new Dictionary<int, Axt_tineng>();

        public static Axt_tineng GetById(int id)
        {
            Axt_tineng config;
            return configs.TryGetValue(id, out config) ? config : null;
        }
    }
}
