// Stand-in for Unity's Input on a phone: there is no mouse, so no mouse button goes down; touches
// reach the scripts as pointer events from the Host.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => false;
    }
}
