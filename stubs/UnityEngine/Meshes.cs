// Stand-in for Unity's MeshFilter, Mesh and Bounds as plain data: a mesh keeps only
// its bounds (a unit box unless set), and nothing is drawn or simulated.
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center;

        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }
    }

    public class Mesh : Object
    {
        public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }
}
