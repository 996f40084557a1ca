using System;
using System.Collections.Generic;

/// <summary>
/// Holds the player's own row and the full leaderboard in one response.
/// </summary>
[Serializable]
public class MyRankingInfo
{
    public RankingInfo myRanking;
    public List<RankingInfo> totalRanking;
}
