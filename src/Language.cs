/// <summary>
/// Three languages; CN, EN, CN_FANTI and cht are aliases with the same values.
/// </summary>
public enum Language
{
    Chinese,
    English,
    ChineseFt,
    CN = Chinese,
    EN = English,
    CN_FANTI = ChineseFt,
    cht = ChineseFt,
}
