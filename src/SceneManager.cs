using UnityEngine;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The level's scene as the player's scripts see it: its player object and the scene's name.
    /// It stands in a namespace that only its callers import, as Unity's SceneManager has its name.
    /// </summary>
    public class SceneManager : MonoBehaviour
    {
        public static SceneManager instance;

        public GameObject player;

        public static new string name
        {
            get { return Application.loadedLevelName; }
        }

        private void Awake()
        {
            instance = this;
        }
    }
}
