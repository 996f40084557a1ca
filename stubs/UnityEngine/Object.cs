// Stand-in for Unity's UnityEngine.Object: names, destruction (at the end of the frame, as in
// Unity), Instantiate, DontDestroyOnLoad and the lookups by type. A destroyed object compares
// equal to null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; } = "";

        /// <summary>
        /// Uses the runtime's identity hash, which two live objects can share, unlike Unity, whose
        /// instance IDs are unique while the objects exist.
        /// </summary>
        public int GetInstanceID() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;

        public override int GetHashCode() => GetInstanceID();

        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);

        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            // Any object that is neither a GameObject nor a Component comes back as the same
            // instance, unlike Unity, which returns a copy of it.
            if (original is not GameObject && original is not Component) return original;
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            Engine.BeginBatch();
            GameObject copy = Engine.CloneTree(source, parent, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component from) Engine.CopyFields(from, (Component)pair.Value, map);
            Engine.EndBatch();
            return (T)map[original];
        }

        /// <summary>
        /// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation
        /// as well as the position.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            Engine.BeginBatch();
            T copy = Instantiate(original, null);
            (copy is Component c ? c.gameObject : copy as GameObject).transform.position = position;
            Engine.EndBatch();
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object => Engine.Components<T>(false).FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object => Engine.Components<T>(false).ToArray();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public enum RuntimeInitializeLoadType
    {
        AfterSceneLoad,
        BeforeSceneLoad
    }

    /// <summary>Static methods that carry it run once when the player boots, before scene 0 loads.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute() { }

        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { }
    }
}
