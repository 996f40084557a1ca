/*
 * Holds static hero data built when the type is first used; each ranking row key maps to one hero
 * record that has only a skin path.
 */
using System.Collections.Generic;
using System.Linq;

public static partial class GlobalData
{
    public class HeroData
    {
        public string skinPath;
    }

    /// <summary>
    /// The heroes of the ranking's rows "1" to "8".
    /// </summary>
    public static class OtherDataBase
    {
        /// <summary>
        /// Row "3", for instance, gets the skin path "Sprites/Hero/hero3".
        /// </summary>
        public static Dictionary<string, HeroData> initPriceListDic = Enumerable.Range(1, 8)
            .ToDictionary(i => i.ToString(), i => new HeroData { skinPath = "Sprites/Hero/hero" + i });
    }
}
