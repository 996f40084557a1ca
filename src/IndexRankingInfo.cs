using System;
using System.Collections.Generic;

/// <summary>
/// The offline copy of the rankings (PlayerPrefs levelRankingInfo): for each level, my rank, my
/// description and notes, and slots 0 to 7 of the others' rows (see MyRankingInfo).
/// </summary>
[Serializable]
public class IndexRankingInfo
{
    [Serializable]
    public class Des
    {
        public List<string> des;
    }

    [Serializable]
    public class Note
    {
        public string des;
    }

    [Serializable]
    public class Id
    {
        public string id;
    }

    public long[] ranks;
    public List<string>[] descriptionsFirstQuarter;
    public string[] descriptionsOthers;
    public Des[] descriptionSlots0, descriptionSlots1, descriptionSlots2, descriptionSlots3, descriptionSlots4, descriptionSlots5, descriptionSlots6, descriptionSlots7;
    public Des[] motions0, motions1, motions2, motions3, motions4, motions5, motions6, motions7;
    public Note[] physicalls0, physicalls1, physicalls2, physicalls3, physicalls4, physicalls5, physicalls6, physicalls7;
    public Id[] scoreIds0, scoreIds1, scoreIds2, scoreIds3, scoreIds4, scoreIds5, scoreIds6, scoreIds7;
}
