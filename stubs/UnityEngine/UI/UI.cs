// Stand-in for Unity's UI components as plain data: Text, Image, Button (onClick), InputField,
// Outline.
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// UI components as plain fields; setting ScrollRect's position here moves no content, unlike
    /// Unity.
    /// </summary>
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;

        public bool raycastTarget = true;

        /// <summary>
        /// Null without a RectTransform; Unity's Graphic requires one.
        /// </summary>
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text = "";

        /// <summary>The width the text needs: a wide (CJK) character counts 14, any other 7.</summary>
        public float preferredWidth => text.Sum(c => c < 0x2E80 ? 7f : 14f);
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class ScrollRect : UIBehaviour
    {
        public float verticalNormalizedPosition;
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Outline : UIBehaviour
    {
        public Vector2 effectDistance = new Vector2(1f, -1f);
    }
}
