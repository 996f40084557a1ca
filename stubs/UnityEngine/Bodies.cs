// Stand-in for Unity's Rigidbody, CharacterController, Animator, Animation, LineRenderer and
// TextMesh as plain components: nothing is animated or drawn; a body falls only when its
// useGravity is set and moves by its velocity (Physics); an animator keeps its parameters and the state it was told to
// play, each state a second long; an animation plays from Play.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public RigidbodyConstraints constraints;

        public bool useGravity;

        public void MovePosition(Vector3 position) => transform.position = position;
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionZ = 8,
        FreezeRotation = 112
    }

    public class CharacterController : Collider
    {
        /// <summary>Whether the last Move ended on the ground; nothing here is ground.</summary>
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion) => transform.position += motion;
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private string state = "";

        public float speed = 1f;

        public static int StringToHash(string name) => name.GetHashCode();

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out object value) && (bool)value;

        public void SetInteger(string name, int value) => parameters[name] = value;

        public void SetFloat(string name, float value) => parameters[name] = value;

        public void SetTrigger(string name) => parameters[name] = true;

        public void Play(string stateName) => state = stateName;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo(state) { fullPathHash = StringToHash("Base Layer." + state), length = 1f };
    }

    public struct AnimatorStateInfo
    {
        private readonly string name;

        public int fullPathHash;

        public float length;

        internal AnimatorStateInfo(string name)
        {
            this.name = name;
            fullPathHash = 0;
            length = 0f;
        }

        public bool IsName(string name) => this.name == name;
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
