// Not part of Unity's API: blank art for the stand-in. Unity gives every serialized field of a
// new script a value (empty arrays and lists, "" for strings, new instances of [Serializable]
// classes); Defaults does the same. Fill gives each unset field of an engine type a blank object
// named after the field, where the scene or prefab only needs it to exist.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public static class Placeholder
    {
        internal static bool Serialized(FieldInfo f) =>
            (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && !f.IsInitOnly && !f.IsNotSerialized && !f.IsLiteral;

        internal static bool IsOwn(Type t) => t.Namespace == null || !t.Namespace.StartsWith("UnityEngine");

        internal static void Defaults(object target)
        {
            for (Type t = target.GetType(); t != null && IsOwn(t) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f) || f.GetValue(target) != null) continue;
                    Type ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(target, "");
                    else if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>)) f.SetValue(target, Activator.CreateInstance(ft));
                    else if (ft.IsClass && !ft.IsAbstract && ft.IsSerializable && !typeof(Delegate).IsAssignableFrom(ft) && !typeof(Object).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null)
                    {
                        object made = Activator.CreateInstance(ft);
                        Defaults(made);
                        f.SetValue(target, made);
                    }
                }
        }

        /// <summary>Gives each unset engine-typed field of the component a blank object named after the field.</summary>
        public static T Fill<T>(T component) where T : Component
        {
            for (Type t = component.GetType(); t != null && IsOwn(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Serialized(f) && typeof(Object).IsAssignableFrom(f.FieldType) && (Object)f.GetValue(component) == null)
                        f.SetValue(component, Blank(f.FieldType, f.Name, component.transform));
            return component;
        }

        /// <summary>A blank object of the type: a child GameObject for a GameObject or Component, a named asset otherwise.</summary>
        public static Object Blank(Type type, string name, Transform parent)
        {
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name, parent != null && parent.root.gameObject.isAsset);
                if (parent != null) go.transform.SetParent(parent, false);
                if (type == typeof(GameObject)) return go;
                if (type.Namespace == "UnityEngine.UI") go.AddComponent<RectTransform>();
                return type == typeof(Transform) ? go.transform : go.AddComponent(type == typeof(Component) ? typeof(RectTransform) : type);
            }
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }

        /// <summary>A prefab (not in the scene) holding one T with blank fields.</summary>
        internal static GameObject Prefab(Type type, string name)
        {
            var go = new GameObject(name, true);
            if (type != typeof(GameObject)) Fill(go.AddComponent(type));
            return go;
        }
    }
}
