// Stand-in for Unity's audio and camera components as plain state: nothing is played or drawn.
// A source plays from Play until Stop. A camera is orthographic: it sees orthographicSize units
// above and below its middle, along its own x and y.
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

        public void PlayOneShot(AudioClip shot, float volumeScale)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;

        public float orthographicSize = 5f;

        public float aspect => (float)Screen.width / Screen.height;

        private float PixelsPerUnit => Screen.height / (2f * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            return new Vector3(Screen.width / 2f + local.x * PixelsPerUnit, Screen.height / 2f + local.y * PixelsPerUnit, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            transform.TransformPoint(new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit, (position.y - Screen.height / 2f) / PixelsPerUnit, position.z));

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main => Engine.Components<Camera>(false).FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}
