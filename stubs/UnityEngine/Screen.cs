// Stand-in for Unity's Screen (a landscape phone screen of 1280 x 720 pixels), Canvas, Rect and
// RectTransformUtility. The canvas is a screen-space overlay: a UI object's position is in
// screen pixels.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1280;

        public static int height => 720;
    }

    public class Canvas : Behaviour
    {
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float xMax => x + width;

        public float yMax => y + height;
    }

    public static class RectTransformUtility
    {
        /// <summary>The screen point in the rectangle's own space; the camera is unused on an overlay canvas.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
    }
}
