// Stand-in for the Unity player's core: the objects in the scene, the messages to scripts
// (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy), coroutines,
// Invoke, destruction at the end of the frame, scene loading and the frame loop. One frame is a
// fixed 0.02 s, so runs repeat exactly. Not part of Unity's API: the Host and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        private static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<Component> pendingWake = new List<Component>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        private static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        private static int batch;
        private static bool booted;
        internal static object pendingScene;

        /// <summary>Runs once a frame after Update and the coroutines (the tweens hook in here).</summary>
        public static event Action AfterUpdate;

        /// <summary>Runs the [RuntimeInitializeOnLoadMethod] methods once, then loads scene 0.</summary>
        public static void Boot()
        {
            if (!booted)
            {
                booted = true;
                // All these methods run before scene 0 is built, whatever load type their
                // attribute names, and only this assembly is searched; in Unity the default load
                // type runs them after the first scene has loaded.
                var inits = typeof(Engine).Assembly.GetTypes()
                    .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    .Where(m => m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>() != null);
                foreach (MethodInfo m in inits) m.Invoke(null, null);
            }
            LoadNow(0);
        }

        /// <summary>Clears every object, timer and saved preference cache, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject r in roots.ToArray()) DestroyNow(r);
            roots.Clear();
            pendingWake.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            pendingScene = null;
            batch = 0;
            AfterUpdate = null;
            Time.Reset();
            Application.quitting = false;
            PlayerPrefs.Reload();
            Social.Reset();
            Physics.Reset();
            Advertisements.Advertisement.Reset();
            SceneManager.active = default;
        }

        public static void Quit() => PlayerPrefs.Save();

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Seconds(float seconds) => Frames((int)Math.Round(seconds / FrameTime));

        public static void Frame()
        {
            Time.Advance();
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.started || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                if (Call(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine, null);
            }
            // FixedUpdate and the physics step run exactly once a frame whenever timeScale is
            // above zero; Unity runs them as often as fixed steps fit into the scaled time that
            // passed, so with its default 0.02 s step a timeScale of 0.5 there gives one every
            // other frame.
            if (Time.timeScale > 0f)
            {
                Send("FixedUpdate");
                Physics.Step();
            }
            Send("Update");
            RunInvokes();
            RunCoroutines(false);
            AfterUpdate?.Invoke();
            Send("LateUpdate");
            RunCoroutines(true);
            RunDestroys();
            if (pendingScene != null)
            {
                object scene = pendingScene;
                pendingScene = null;
                LoadNow(scene);
            }
        }

        internal static void LoadNow(object scene)
        {
            SceneManager.Builder builder = SceneManager.Find(scene);
            foreach (GameObject r in roots.ToArray())
                if (!r.keepOnLoad) DestroyNow(r);
            SceneManager.active = new Scene(builder.index, builder.name);
            BeginBatch();
            builder.build();
            EndBatch();
        }

        // ---- the objects ----

        internal static void Register(GameObject go)
        {
            if (!roots.Contains(go)) roots.Add(go);
        }

        internal static void Unroot(GameObject go) => roots.Remove(go);

        internal static IEnumerable<GameObject> Roots() => roots.ToArray();

        /// <summary>Every scene object, depth first, in creation order.</summary>
        public static IEnumerable<GameObject> AllObjects() => Roots().SelectMany(r => r.transform.Walk()).Select(t => t.gameObject);

        internal static List<T> Components<T>(bool includeInactive)
        {
            var found = new List<T>();
            foreach (GameObject r in Roots()) Collect(r.transform, includeInactive, found);
            return found;
        }

        /// <summary>The live components of type T in the tree, depth first; an inactive object's tree is skipped unless includeInactive.</summary>
        private static void Collect<T>(Transform t, bool includeInactive, List<T> found)
        {
            GameObject g = t.gameObject;
            if (!includeInactive && (!g.activeSelf || g.destroyed)) return;
            foreach (Component c in g.components)
                if (c is T item && !c.destroyed) found.Add(item);
            foreach (Transform child in t.children) Collect(child, includeInactive, found);
        }

        private static List<MonoBehaviour> Behaviours() => Components<MonoBehaviour>(false);

        internal static void BeginBatch() => batch++;

        internal static void EndBatch()
        {
            if (--batch > 0) return;
            var wake = pendingWake.ToArray();
            pendingWake.Clear();
            foreach (Component c in wake)
                if (!c.destroyed && c.gameObject.activeInHierarchy) Wake(c);
        }

        internal static void Added(Component c)
        {
            if (IsAsset(c.gameObject)) return;
            if (batch > 0) pendingWake.Add(c);
            else if (c.gameObject.activeInHierarchy) Wake(c);
        }

        private static bool IsAsset(GameObject go) => go.transform.root.gameObject.isAsset;

        private static void Wake(Component c)
        {
            if (c is not MonoBehaviour mb) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake", null);
            }
            if (mb.enabled && !mb.enableSent && mb.gameObject.activeInHierarchy)
            {
                mb.enableSent = true;
                Call(mb, "OnEnable", null);
            }
        }

        private static void Sleep(Component c)
        {
            if (c is not MonoBehaviour mb || !mb.enableSent) return;
            mb.enableSent = false;
            Call(mb, "OnDisable", null);
        }

        internal static Dictionary<GameObject, bool> ActiveStates(GameObject go) =>
            go.transform.Walk().ToDictionary(t => t.gameObject, t => t.gameObject.activeInHierarchy);

        internal static void ActiveChanged(Dictionary<GameObject, bool> before)
        {
            foreach (var pair in before)
            {
                GameObject go = pair.Key;
                bool now = go.activeInHierarchy;
                if (now == pair.Value || IsAsset(go)) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (batch > 0 && pendingWake.Contains(c)) continue;
                    if (now) Wake(c);
                    else
                    {
                        Sleep(c);
                        coroutines.RemoveAll(co => co.owner == c);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!b.awoken || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(b);
            else Sleep(b);
        }

        // ---- messages ----

        private static void Send(string message)
        {
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Call(mb, message, null);
        }

        internal static MethodInfo Method(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= args)
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            methods[(type, name, args)] = found;
            return found;
        }

        /// <summary>Calls a script's method by name, as Unity sends its messages; an exception is logged, not thrown.</summary>
        internal static object Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Method(mb.GetType(), name, arg == null ? 0 : 1);
            if (m == null && arg != null) m = Method(mb.GetType(), name, 0);
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine, methodName);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == owner && which(c)).ToArray())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        private static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && y is not CustomYieldInstruction)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.wait = y;
                co.frame = Time.frameCount;
                if (y is WaitForSeconds w) co.resumeAt = Time.timeAsDouble + w.seconds;
                if (y is WaitForSecondsRealtime r) co.resumeAt = Time.realtimeAsDouble + r.waitTime;
                return;
            }
            co.done = true;
            coroutines.Remove(co);
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.owner.destroyed || (co.wait is WaitForEndOfFrame) != endOfFrame) continue;
                if (!endOfFrame && co.frame >= Time.frameCount) continue;
                bool ready = co.wait switch
                {
                    WaitForSeconds _ => Time.timeAsDouble >= co.resumeAt - 1e-6,
                    WaitForSecondsRealtime _ => Time.realtimeAsDouble >= co.resumeAt - 1e-6,
                    CustomYieldInstruction c => !c.keepWaiting,
                    Coroutine other => other.done,
                    _ => true
                };
                if (ready) Advance(co);
            }
        }

        // ---- Invoke ----

        private class InvokeCall
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public float repeat;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) =>
            invokes.Add(new InvokeCall { owner = owner, method = method, at = Time.timeAsDouble + time, repeat = repeat });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));

        private static void RunInvokes()
        {
            foreach (InvokeCall call in invokes.ToArray())
            {
                if (call.owner.destroyed)
                {
                    invokes.Remove(call);
                    continue;
                }
                if (Time.timeAsDouble < call.at - 1e-6 || !call.owner.isActiveAndEnabled) continue;
                if (call.repeat > 0f) call.at += call.repeat;
                else invokes.Remove(call);
                Call(call.owner, call.method, null);
            }
        }

        // ---- destruction ----

        internal static void Destroy(Object obj, float delay)
        {
            if (obj is not null && !obj.destroyed) destroys.Add((obj, Time.timeAsDouble + delay));
        }

        private static void RunDestroys()
        {
            foreach (var d in destroys.ToArray())
            {
                if (Time.timeAsDouble < d.at - 1e-6) continue;
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            // Destroying a Transform only sets its destroyed flag here, with no message; Unity
            // refuses to destroy a Transform component and logs an error.
            if (obj is GameObject go)
            {
                foreach (Transform t in go.transform.Walk().Reverse())
                {
                    foreach (Component c in t.gameObject.components.ToArray()) Finish(c);
                    t.gameObject.destroyed = true;
                }
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
            }
            else if (obj is Component c && obj is not Transform)
            {
                Finish(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        private static void Finish(Component c)
        {
            Sleep(c);
            coroutines.RemoveAll(co => co.owner == c);
            if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy", null);
            c.destroyed = true;
        }

        // ---- Instantiate ----

        internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.SetActive(source.activeSelf);
            if (parent != null) copy.transform.SetParent(parent, false);
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c.destroyed) continue;
                Component made;
                if (c is Transform from)
                {
                    // Of a RectTransform's own layout values only sizeDelta is carried over here,
                    // beside the local position, rotation and scale, while Unity's Instantiate
                    // copies every serialized RectTransform value, such as anchors and pivot.
                    if (from is RectTransform rect) ((RectTransform)copy.AddComponent(typeof(RectTransform))).sizeDelta = rect.sizeDelta;
                    made = copy.transform;
                    copy.transform.localPosition = from.localPosition;
                    copy.transform.localRotation = from.localRotation;
                    copy.transform.localScale = from.localScale;
                }
                else made = copy.AddComponent(c.GetType());
                map[c] = made;
            }
            foreach (Transform child in source.transform.children.ToArray())
                if (!child.destroyed) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>Copies what Unity would serialize: public and [SerializeField] fields (all fields of engine types).</summary>
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            if (from is Transform) return;
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool own = Placeholder.IsOwn(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (own ? !Placeholder.Serialized(f) : f.IsInitOnly || f.IsNotSerialized) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(Remap(a.GetValue(i), map), i);
                    return arr;
                case IList list when value.GetType().IsGenericType:
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) copy.Add(Remap(item, map));
                    return copy;
                case Delegate _:
                case string _:
                    return value;
            }
            Type type = value.GetType();
            if (type.IsValueType || !type.IsSerializable) return value;
            object made = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            CopyFields(value, made, map);
            return made;
        }
    }
}
