// Stand-in for Unity's SceneManager. No scene files exist: the game's code registers, for each
// scene index, the code that builds that scene's objects (Register is not part of Unity's API).
// LoadScene takes effect at the end of the current frame, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(int buildIndex, string name)
        {
            this.buildIndex = buildIndex;
            this.name = name;
        }

        public int buildIndex { get; }

        public string name { get; }
    }

    public static class SceneManager
    {
        internal class Builder
        {
            public int index;
            public string name;
            public Action build;
        }

        private static readonly List<Builder> builders = new List<Builder>();
        internal static Scene active;

        /// <summary>Registers the code that builds the scene of this index and name.</summary>
        public static void Register(int buildIndex, string name, Action build)
        {
            builders.RemoveAll(b => b.index == buildIndex);
            builders.Add(new Builder { index = buildIndex, name = name, build = build });
        }

        internal static Builder Find(object scene) =>
            builders.Find(b => scene is int i ? b.index == i : b.name == (string)scene)
            ?? throw new ArgumentException("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings.");

        public static void LoadScene(int sceneBuildIndex)
        {
            Find(sceneBuildIndex);
            Engine.pendingScene = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            Find(sceneName);
            Engine.pendingScene = sceneName;
        }

        public static Scene GetActiveScene() => active;
    }
}
