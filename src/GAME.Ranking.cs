using System.Collections.Generic;
using UnityEngine;

public static partial class GAME
{
    public static partial class GLOBAL
    {
        /// <summary>
        /// The medal kinds by the ids the ranking uses: cooking, planting, hunting and catching.
        /// </summary>
        private static readonly Dictionary<int, string> xunzhangKinds = new Dictionary<int, string>
        {
            { 60, "Cook" }, { 7, "Plant" }, { 0, "Hunt" }, { 13, "Catch" }
        };

        /// <summary>
        /// The open ranking panel's detail popup, shown; null when no ranking panel is open.
        /// </summary>
        public static IndexRankingDetail RankingDetail
        {
            get
            {
                IndexRanking ranking = Object.FindObjectOfType<IndexRanking>();
                if (ranking == null)
                {
                    return null;
                }
                ranking.rankingDetail.gameObject.SetActive(true);
                return ranking.rankingDetail;
            }
        }

        public static Sprite GetSceneBackImg(int scene, bool small)
        {
            return Resources.Load<Sprite>("Sprites/Ui/SceneBack/scene" + scene);
        }

        /// <summary>
        /// The name of the map, as the rows name it (0 the plain, 1 the desert, any other the calm
        /// isle), or the fallback key's when it has none.
        /// </summary>
        public static string GetSceneText(int scene, string fallbackKey)
        {
            string key = scene == 0 ? StrTable.D_map_Day_Pingyuan : (scene == 1 ? StrTable.D_map_Day_Shamo : StrTable.D_map_Day_Ningjing);
            return Utils.GetStringByKey(key, Utils.GetStringByKey(fallbackKey));
        }

        public static Sprite GetFunctionAnimalIcon(int animalId, bool small)
        {
            return Resources.Load<Sprite>("Sprites/Ui/Animal/animal" + animalId);
        }

        /// <summary>
        /// The trophy of a place (0 to 2) in the achievements' picture.
        /// </summary>
        public static Sprite GetTuxingAchieveIcon(int index)
        {
            return Resources.Load<Sprite>("Sprites/Ui/Achieve/tuxing" + index);
        }

        /// <summary>
        /// The medal of the kind id at a count.
        /// </summary>
        public static Sprite GetXunzhangIcon(int id, int lvl)
        {
            return Resources.Load<Sprite>("Sprites/Ui/Ui_ResultImage/xunzhang2/" + GetXunzhangMap(id)[GetCookTypeByLvl(lvl)][0]);
        }

        /// <summary>
        /// The medals of the kind id by tier: its icon, its kind and the key of its title.
        /// </summary>
        public static Dictionary<int, string[]> GetXunzhangMap(int id)
        {
            string kind = xunzhangKinds[id];
            Dictionary<int, string[]> map = new Dictionary<int, string[]>();
            for (int tier = 0; tier < 3; tier++)
            {
                map[tier] = new string[] { "xunzhang" + id + "_" + tier, kind, kind + tier };
            }
            return map;
        }

        /// <summary>
        /// The medal tier at a count: 0 without a medal, 1 with 1 to 5, 2 with 6 or more.
        /// </summary>
        public static int GetCookTypeByLvl(int lvl)
        {
            int medals = GetCookXunzhangByLvl(lvl);
            return medals == 0 ? 0 : (medals < 6 ? 1 : 2);
        }

        /// <summary>
        /// The medals earned at a count: one for every ten.
        /// </summary>
        public static int GetCookXunzhangByLvl(int lvl)
        {
            return Mathf.Max(0, lvl) / 10;
        }
    }
}
