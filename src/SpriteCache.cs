/*
 * Caches icon sprites from Resources/WPicon/ by name, so each name is loaded at most once.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items' icons, each loaded once.
/// </summary>
public class SpriteCache
{
    public static SpriteCache Instance = new SpriteCache();

    private Dictionary<string, Sprite> icons = new Dictionary<string, Sprite>();

    public Sprite LoadIconSprite(string icon)
    {
        Sprite sprite;
        if (!this.icons.TryGetValue(icon, out sprite))
        {
            sprite = Resources.Load<Sprite>("WPicon/" + icon);
            // A null result is cached too, so a missing icon is not looked up again.
            this.icons[icon] = sprite;
        }
        return sprite;
    }
}
