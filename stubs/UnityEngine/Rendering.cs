// Stand-in for Unity's SpriteRenderer, MeshRenderer, Collider and Quaternion. Nothing is drawn and no rotation is
// kept: a SpriteRenderer marks a thing of the world (the Host's show lists it with its position).
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
    }

    public class MeshRenderer : Component
    {
    }

    public class Collider : Component
    {
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }
}
