using System;
using System.Collections.Generic;

/// <summary>
/// Holds the player's own row and the full leaderboard in one response, with the player's rank,
/// skin and title, and rows "1" to "8" of the others: their description (see RankingInfo.FromDes),
/// notes and uid ("0" for none).
/// </summary>
[Serializable]
public class MyRankingInfo
{
    public RankingInfo myRanking;
    public List<RankingInfo> totalRanking;
    public long ranking;
    public long selfranking;
    public string skinId;
    public string titleId;
    public List<string> description;
    public string descriptionOther;
    public Dictionary<string, List<string>> desDic;
    public Dictionary<string, string> physicallDic;
    public Dictionary<string, string> motionDic;
    public Dictionary<string, string> scoreIdDic;
}
