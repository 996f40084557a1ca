/// <summary>
/// Looks up key in the table that matches GameData.lang; EN and any unlisted language use English,
/// and a key missing from that table throws KeyNotFoundException.
/// </summary>
public class LangUtil
{
	public static string GetValue(LangKey key)
	{
		string result;
		if (GameData.lang == Language.EN)
		{
			result = LangValue.EnglishMap[key];
		}
		else if (GameData.lang == Language.CN)
		{
			result = LangValue.ChineseMap[key];
		}
		else if (GameData.lang == Language.CN_FANTI)
		{
			result = LangValue.ChineseFantiMap[key];
		}
		else
		{
			result = LangValue.EnglishMap[key];
		}
		return result;
	}
}
