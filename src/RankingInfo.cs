using System;
using System.Collections.Generic;

/// <summary>
/// Serializable for the JSON utility; ranking is long so that large positions fit.
/// </summary>
[Serializable]
public class RankingInfo
{
    public long ranking;
    public int uid;
    public string nickName;
    public int level;
    public int attackLevel;
    public int dayNum;
    public int huntNum;
    public int runNum;
    public int catchNum;
    public int cookNum;
    public int plantNum;
    public int dieNum;
    public int totalScore;

    /// <summary>
    /// The map of the ranking (0, 1 or another), the animal that attacked last, the trophy (1 to 3)
    /// and the best counts of a day.
    /// </summary>
    public int scene;
    public int animalId;
    public int jiangbei;
    public int huntMax;
    public int catchMax;
    public int cookMax;
    public int plantMax;

    public long Ranking => ranking;
    public string Name => nickName;
    public int Level => level;
    public int LiveDay => dayNum;
    public int Score => totalScore;
    public int Hunt => huntNum;
    public int Catch => catchNum;
    public int Cooking => cookNum;
    public int Planting => plantNum;
    public int Death => dieNum;
    public int Scene => scene;
    public int AnimalId => animalId;
    public int Jiangbei => jiangbei;
    public int HuntMax => huntMax;
    public int CatchMax => catchMax;
    public int CookingMax => cookMax;
    public int PlantingMax => plantMax;

    /// <summary>
    /// A row of the ranking as the server describes it: name, days, score, level, hunt, catch,
    /// cooking, planting and death counts, animal, trophy, then the four best counts (hunt, catch,
    /// cooking, planting); a missing number is 0.
    /// </summary>
    public static RankingInfo FromDes(long ranking, int scene, List<string> des)
    {
        int[] n = new int[15];
        for (int i = 1; des != null && i < Math.Min(des.Count, n.Length); i++)
        {
            int.TryParse(des[i], out n[i]);
        }
        return new RankingInfo
        {
            ranking = ranking, scene = scene, nickName = des != null && des.Count > 0 ? des[0] : "",
            dayNum = n[1], totalScore = n[2], level = n[3], huntNum = n[4], catchNum = n[5], cookNum = n[6], plantNum = n[7], dieNum = n[8],
            animalId = n[9], jiangbei = n[10], huntMax = n[11], catchMax = n[12], cookMax = n[13], plantMax = n[14]
        };
    }
}
