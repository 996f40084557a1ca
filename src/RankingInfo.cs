using System;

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
}
