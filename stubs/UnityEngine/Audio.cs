// Stand-in for Unity's audio and camera components as plain state: nothing is played or drawn.
// A source plays from Play until Stop.
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute;

        public AudioClip clip;

        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip shot)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main => Engine.Components<Camera>(false).FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}
