/// <summary>
/// Stored by ordinal, so append new languages at the end only.
/// </summary>
public enum Language
{
    Chinese,
    English,
    ChineseFt,
}
