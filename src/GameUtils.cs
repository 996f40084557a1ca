public class GameUtils
{
    public static GameUtils instance = new GameUtils();

    /// <summary>
    /// Gold as shown: from 10000 up, in tens of thousands with one decimal ("1.2W").
    /// </summary>
    public string GetGoldStrBy10000(int num)
    {
        if (num < 10000)
        {
            return num.ToString();
        }
        return (num / 1000 / 10f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "W";
    }
}
