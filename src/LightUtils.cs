/*
 * Null-guarded UI setters: SetText skips a null label or value, and SetSprite changes only an
 * object that carries an Image.
 */
using UnityEngine;
using UnityEngine.UI;

public static class LightUtils
{
    public static void SetText(Text text, string value)
    {
        if (text != null && value != null)
        {
            text.text = value;
        }
    }

    public static void SetSprite(GameObject obj, Sprite sprite)
    {
        Image image = obj.GetComponent<Image>();
        if (image != null)
        {
            image.sprite = sprite;
        }
    }
}
