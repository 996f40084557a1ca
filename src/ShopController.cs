using System.Collections.Generic;

/// <summary>
/// The shop's skins: each skin id with the path of its picture.
/// </summary>
public class ShopController
{
    public class SkinItem
    {
        public string itemPath;
    }

    public Dictionary<string, SkinItem> skinAllsDic = new Dictionary<string, SkinItem>
    {
        { "Skin_Default", new SkinItem { itemPath = "Sprites/Skin/Skin_Default" } }
    };
}
