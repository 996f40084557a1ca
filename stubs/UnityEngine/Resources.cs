// Stand-in for Unity's Resources and asset types. Load gives a blank placeholder (a prefab with
// blank fields for a GameObject or script, a named asset otherwise), except text assets, which
// are real files under Resources/ at the project's root.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);

        public Texture2D texture = new Texture2D();
    }

    public class Texture2D : Object
    {
        public int width = 100;
    }

    /// <summary>A bundle of assets: its assets load as Resources under the bundle's name.</summary>
    public class AssetBundle : Object
    {
        public T LoadAsset<T>(string name) where T : Object => Resources.Load<T>(this.name + "/" + name);
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds of sound.</summary>
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };

        public bool LoadAudioData() => true;
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
    }

    public static class Resources
    {
        private static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(GameObject));

        public static Object Load(string path, Type type)
        {
            if (loaded.TryGetValue((path, type), out Object found)) return found;
            string name = Path.GetFileName(path);
            Object made;
            if (type == typeof(TextAsset))
            {
                // Real files: Resources/<path>.<any extension>, beside the program.
                string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
                string file = Directory.Exists(folder) ? Array.Find(Directory.GetFiles(folder), f => Path.GetFileNameWithoutExtension(f) == name) : null;
                if (file == null) return null;
                made = new TextAsset { name = name, text = File.ReadAllText(file) };
            }
            else if (type == typeof(GameObject) || type == typeof(Object) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = Placeholder.Prefab(type == typeof(Object) ? typeof(GameObject) : type, name);
                made = type == typeof(GameObject) || type == typeof(Object) ? prefab : prefab.GetComponent(type);
            }
            else made = Placeholder.Blank(type, name, null);
            return loaded[(path, type)] = made;
        }
    }
}
