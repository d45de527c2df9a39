// Plain stand-in for Unity's engine part (UnityEngine object model, lifecycle, frame loop); not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Base of every engine object. Compares equal to null once destroyed, like Unity's objects.</summary>
    public class Object
    {
        private static int s_nextId;
        private readonly int _instanceId = ++s_nextId;
        private string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value ?? ""; }

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public override bool Equals(object other) => other is Object o ? this == o : other == null && this == null;

        public override int GetHashCode() => _instanceId;

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull) return aNull && bNull;

            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>Clones at the original's world position; a component original returns the clone's matching component.</summary>
        public static T Instantiate<T>(T original) where T : Object =>
            (T)Cloner.Instantiate(original, null);

        /// <summary>Clones under the parent, keeping the original's local position, rotation and scale.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object =>
            (T)Cloner.Instantiate(original, parent);

        /// <summary>Destroys at the end of the current frame (EngineLoop.Frame).</summary>
        public static void Destroy(Object obj)
        {
            if (obj == null || World.queuedForDestroy.Contains(obj)) return;

            World.queuedForDestroy.Add(obj);
            World.destroyQueue.Add(obj);
        }

        /// <summary>Components (or GameObjects) of the type on active objects of the scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var result = new List<T>();
            foreach (var go in World.ActiveSceneObjects())
            {
                if (go is T t) result.Add(t);

                foreach (var c in go.components)
                {
                    if (c is T tc) result.Add(tc);
                }
            }

            return result.ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object { var all = FindObjectsOfType<T>(); return all.Length > 0 ? all[0] : null; }
    }

    /// <summary>The scene state: root objects, live behaviours, the destroy queue and the message dispatch.</summary>
    internal static class World
    {
        internal enum Msg { Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, OnApplicationQuit }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly HashSet<Object> queuedForDestroy = new HashSet<Object>();

        private static readonly Dictionary<Type, MethodInfo[]> s_messages = new Dictionary<Type, MethodInfo[]>();
        private static readonly string[] s_messageNames = Enum.GetNames(typeof(Msg));

        /// <summary>Calls a parameterless message method (any visibility; the most derived one) and logs what it throws.</summary>
        internal static void Send(Object target, Msg msg)
        {
            var type = target.GetType();
            if (!s_messages.TryGetValue(type, out var methods))
            {
                methods = new MethodInfo[s_messageNames.Length];
                for (int i = 0; i < methods.Length; i++)
                {
                    for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
                    {
                        var m = t.GetMethod(s_messageNames[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                            null, Type.EmptyTypes, null);
                        if (m != null)
                        {
                            methods[i] = m;
                            break;
                        }
                    }
                }

                s_messages[type] = methods;
            }

            var method = methods[(int)msg];
            if (method == null) return;

            try
            {
                method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour mb && c.gameObject.isScene) behaviours.Add(mb);
        }

        /// <summary>Brings a component's Awake/OnEnable/OnDisable state in line with its object's activity. Idempotent.</summary>
        internal static void SyncComponent(Component c)
        {
            var go = c.gameObject;
            if (c.destroyed || go == null || go.destroyed || go.destroying || !go.isScene) return;

            if (!c.awoken && go.activeInHierarchy)
            {
                c.awoken = true;
                Send(c, Msg.Awake);
            }

            if (c is Behaviour b)
            {
                bool want = b.enabled && c.awoken && !c.destroyed && !go.destroying && go.activeInHierarchy;
                if (want && !b.enableCalled)
                {
                    b.enableCalled = true;
                    Send(b, Msg.OnEnable);
                }
                else if (!want && b.enableCalled)
                {
                    b.enableCalled = false;
                    Send(b, Msg.OnDisable);
                }
            }
        }

        /// <summary>Runs SyncComponent over an object and its children (parent first).</summary>
        internal static void Sync(GameObject go)
        {
            if (go.destroyed || go.destroying || !go.isScene) return;

            foreach (var c in go.components.ToArray()) SyncComponent(c);

            foreach (var child in go.transform.children.ToArray()) Sync(child.gameObject);
        }

        internal static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (var child in go.transform.children) Collect(child.gameObject, into);
        }

        /// <summary>Active scene objects, depth first in sibling order.</summary>
        internal static List<GameObject> ActiveSceneObjects()
        {
            var result = new List<GameObject>();
            foreach (var root in roots.ToArray()) AddActive(root, result);

            return result;
        }

        private static void AddActive(GameObject go, List<GameObject> into)
        {
            if (!go.activeInHierarchy) return;

            into.Add(go);
            foreach (var child in go.transform.children) AddActive(child.gameObject, into);
        }

        /// <summary>Destroys at once: OnDisable, then OnDestroy (for components that were awake), then detaches.</summary>
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;

            if (obj is GameObject go)
            {
                if (go.destroying) return;

                var tree = new List<GameObject>();
                Collect(go, tree);
                foreach (var g in tree) g.destroying = true;

                foreach (var g in tree)
                {
                    foreach (var c in g.components.ToArray())
                    {
                        if (c is Behaviour b && b.enableCalled)
                        {
                            b.enableCalled = false;
                            Send(b, Msg.OnDisable);
                        }
                    }
                }

                foreach (var g in tree)
                {
                    foreach (var c in g.components.ToArray())
                    {
                        if (c.awoken && !c.destroyed) Send(c, Msg.OnDestroy);

                        c.destroyed = true;
                    }

                    g.destroyed = true;
                }

                var parent = go.transform.parentInternal;
                if (parent != null)
                {
                    parent.children.Remove(go.transform);
                    go.transform.parentInternal = null;
                }
                else roots.Remove(go);
            }
            else if (obj is Component component)
            {
                if (component is Transform)
                {
                    Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject instead.");
                    return;
                }

                if (component is Behaviour b && b.enableCalled)
                {
                    b.enableCalled = false;
                    Send(b, Msg.OnDisable);
                }

                if (component.awoken) Send(component, Msg.OnDestroy);

                component.destroyed = true;
                component.gameObject?.components.Remove(component);
            }
            else
            {
                if (obj is ScriptableObject)
                {
                    Send(obj, Msg.OnDisable);
                    Send(obj, Msg.OnDestroy);
                }

                obj.destroyed = true;
            }
        }

        internal static void ProcessDestroyQueue()
        {
            while (destroyQueue.Count > 0)
            {
                var items = destroyQueue.ToArray();
                destroyQueue.Clear();
                queuedForDestroy.Clear();
                foreach (var item in items) DestroyNow(item);
            }

            behaviours.RemoveAll(b => b.destroyed);
        }
    }

    /// <summary>The frame loop of the stand-in; the host program and the tests drive it.</summary>
    public static class EngineLoop
    {
        /// <summary>Advances Time, runs pending Start, Update, the tweens, LateUpdate, then the deferred destroys.</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.Advance(deltaTime);

            bool started;
            do
            {
                started = false;
                foreach (var b in World.behaviours.ToArray())
                {
                    if (!b.started && b.enableCalled && !b.destroyed)
                    {
                        b.started = true;
                        started = true;
                        World.Send(b, World.Msg.Start);
                    }
                }
            } while (started);

            foreach (var b in World.behaviours.ToArray())
            {
                if (b.started && b.enableCalled && !b.destroyed) World.Send(b, World.Msg.Update);
            }

            try
            {
                DG.Tweening.DOTween.ManualUpdate(deltaTime);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            foreach (var b in World.behaviours.ToArray())
            {
                if (b.started && b.enableCalled && !b.destroyed) World.Send(b, World.Msg.LateUpdate);
            }

            World.ProcessDestroyQueue();
        }

        /// <summary>OnApplicationQuit on every live behaviour that has been awake.</summary>
        public static void Quit()
        {
            foreach (var b in World.behaviours.ToArray())
            {
                if (b.awoken && !b.destroyed) World.Send(b, World.Msg.OnApplicationQuit);
            }
        }

        /// <summary>
        /// Destroys every scene object at once, clears the queues, sets Time back to 0, kills all tweens and forgets
        /// the loaded resources and the cached PlayerPrefs (they are read again from their files).
        /// </summary>
        public static void Reset()
        {
            foreach (var root in World.roots.ToArray()) World.DestroyNow(root);

            foreach (var item in World.destroyQueue.ToArray()) World.DestroyNow(item);

            World.roots.Clear();
            World.behaviours.Clear();
            World.destroyQueue.Clear();
            World.queuedForDestroy.Clear();
            Time.ResetTime();
            Input.mousePosition = Vector3.zero;
            DG.Tweening.DOTween.KillAll();
            Resources.ClearCache();
            PlayerPrefs.Forget();
        }
    }

    public static class Time
    {
        public static float time { get; private set; }

        /// <summary>Simulated: the sum of the frame times, so runs are repeatable.</summary>
        public static float realtimeSinceStartup { get; private set; }

        /// <summary>
        /// Both clocks grow by the same deltaTime, so time and realtimeSinceStartup stay equal in
        /// this stub. In Unity, time is scaled by Time.timeScale and realtimeSinceStartup follows
        /// the wall clock. Example: three Frame(0.5f) calls leave both at 1.5.
        /// </summary>
        internal static void Advance(float dt)
        {
            time += dt;
            realtimeSinceStartup += dt;
        }

        internal static void ResetTime() => time = realtimeSinceStartup = 0f;
    }

    /// <summary>
    /// Unity's Input.mousePosition is read-only and tracks the pointer device. Here it is a
    /// settable value that keeps whatever was last assigned, and EngineLoop.Reset puts it back to
    /// Vector3.zero.
    /// </summary>
    public static class Input
    {
        /// <summary>Screen position of the pointer; the host sets it.</summary>
        public static Vector3 mousePosition { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// This stub's Scene carries no state, so every Scene value, including the one GetActiveScene
    /// returns, lists the same shared roots, with inactive ones included and destroyed ones left
    /// out. Unity's Scene identifies one particular loaded scene.
    /// </summary>
    public struct Scene { public GameObject[] GetRootGameObjects() => World.roots.FindAll(g => !g.destroyed).ToArray(); }

    public static class SceneManager { public static Scene GetActiveScene() => new Scene(); }
}
