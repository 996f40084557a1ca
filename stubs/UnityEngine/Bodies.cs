// Stand-in for Unity's Rigidbody, CharacterController, Animator, Animation, LineRenderer and
// TextMesh as plain components: nothing is simulated, animated or drawn; an animation plays from
// Play.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class CharacterController : Collider
    {
    }

    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value)
        {
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public bool Play() => isPlaying = true;
    }

    public class LineRenderer : Component
    {
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}
