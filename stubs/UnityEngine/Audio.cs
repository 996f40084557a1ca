// Stand-in for Unity's audio and camera components as plain state: nothing is played or drawn.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute;

        public void Play()
        {
        }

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
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}
