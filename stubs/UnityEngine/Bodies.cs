// Stand-in for Unity's Rigidbody, CharacterController, Animator, Animation, LineRenderer and
// TextMesh as plain components: nothing is simulated, animated or drawn; an animation plays from
// Play. An Animator keeps the parameters set on it and the state last played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public RigidbodyConstraints constraints;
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
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        private string state = "";

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;

        public void SetInteger(string name, int value) => parameters[name] = value;

        public void SetFloat(string name, float value) => parameters[name] = value;

        public void Play(string stateName) => state = stateName;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        private readonly string name;

        internal AnimatorStateInfo(string name) => this.name = name;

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
