using UnityEngine;

public static class DataApi
{
    /// <summary>
    /// Saves the purchase state of the shop thing of this type (1 bought).
    /// </summary>
    public static void UpdateShopHasBuyByType(int type, int value)
    {
        PlayerPrefs.SetInt("shopHasBuy" + type, value);
        PlayerPrefs.Save();
    }
}
