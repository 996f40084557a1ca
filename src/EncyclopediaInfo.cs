using UnityEngine;

/// <summary>
/// The handbook's pictures of the items.
/// </summary>
public class EncyclopediaInfo
{
    public Sprite GetSpriteByName(string name)
    {
        return SpriteCache.Instance.LoadIconSprite(name);
    }
}
