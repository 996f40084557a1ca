// Stand-in for Unity's Input on a phone: there is no mouse or keyboard, so no button or key goes
// down; touches reach the scripts as pointer events from the Host, and mousePosition follows the
// last press or drag, as it follows a touch.
namespace UnityEngine
{
    public enum KeyCode
    {
        A = 97,
        D = 100,
        S = 115,
        W = 119
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => false;

        public static bool GetKey(KeyCode key) => false;
    }
}
