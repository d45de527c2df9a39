// Plain stand-in for Unity's engine part (GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject, Transform); not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>False for prefab templates loaded from Resources: never awake, never updated.</summary>
        internal bool isScene;
        internal bool destroying;
        internal bool activeSelfInternal = true;
        private readonly Transform _transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool scene)
        {
            this.name = name;
            isScene = scene;
            _transform = new Transform { gameObjectInternal = this };
            components.Add(_transform);
            if (scene) World.roots.Add(this);
        }

        public Transform transform => _transform;

        public bool activeInHierarchy =>
            !destroyed && activeSelfInternal && (_transform.parentInternal == null || _transform.parentInternal.gameObject.activeInHierarchy);

        /// <summary>Activating runs Awake/OnEnable through the hierarchy; deactivating runs OnDisable.</summary>
        public void SetActive(bool value)
        {
            if (destroyed || activeSelfInternal == value) return;

            activeSelfInternal = value;
            World.Sync(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the types named by [RequireComponent] first; on an active scene object runs Awake then OnEnable.</summary>
        public Component AddComponent(Type componentType)
        {
            if (destroyed || componentType == null || componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType) ||
                componentType == typeof(Transform))
            {
                Debug.LogError("AddComponent: cannot add " + componentType + " to " + name);
                return null;
            }

            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (require.requiredType != null && !require.requiredType.IsAbstract && GetComponent(require.requiredType) == null)
                {
                    AddComponent(require.requiredType);
                }
            }

            var component = AddComponentRaw(componentType);
            World.SyncComponent(component);
            return component;
        }

        /// <summary>Creates and attaches a component with no lifecycle and no required components.</summary>
        internal Component AddComponentRaw(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObjectInternal = this;
            components.Add(component);
            World.Register(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T t) return t;
            }

            return default;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }

            return null;
        }

        /// <summary>Depth first from this object; only active objects unless includeInactive.</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            AddInChildren(this, includeInactive, result);
            return result.ToArray();
        }

        private static void AddInChildren<T>(GameObject go, bool includeInactive, List<T> into)
        {
            if (!includeInactive && !go.activeInHierarchy) return;

            foreach (var c in go.components)
            {
                if (c is T t) into.Add(t);
            }

            foreach (var child in go._transform.children) AddInChildren(child.gameObject, includeInactive, into);
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectInternal;
        internal bool awoken;

        public GameObject gameObject => gameObjectInternal;

        public Transform transform => gameObjectInternal?.transform;

        public override string name
        {
            get => gameObjectInternal != null ? gameObjectInternal.name : base.name;
            set
            {
                if (gameObjectInternal != null) gameObjectInternal.name = value;
                else base.name = value;
            }
        }

        public T GetComponent<T>() => gameObjectInternal.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObjectInternal.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObjectInternal.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        /// <summary>OnEnable has run without a matching OnDisable.</summary>
        internal bool enableCalled;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    World.SyncComponent(this);
                }
            }
        }

        public bool isActiveAndEnabled => _enabled && gameObjectInternal != null && gameObjectInternal.isScene && gameObjectInternal.activeInHierarchy;
    }

    /// <summary>
    /// Messages found by reflection (any visibility, no parameters): Awake, OnEnable, Start, Update, LateUpdate,
    /// OnDisable, OnDestroy, OnApplicationQuit.
    /// </summary>
    public class MonoBehaviour : Behaviour { internal bool started; }

    public class ScriptableObject : Object
    {
        /// <summary>Creates the asset object and runs its Awake and OnEnable.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            var instance = (ScriptableObject)Activator.CreateInstance(type, true);
            World.Send(instance, World.Msg.Awake);
            World.Send(instance, World.Msg.OnEnable);
            return instance;
        }
    }

    /// <summary>Parent, children in sibling order, and local/world position, rotation and scale.</summary>
    public class Transform : Component
    {
        internal Transform parentInternal;
        internal readonly List<Transform> children = new List<Transform>();
        private Vector3 _localPosition;
        private Quaternion _localRotation = Quaternion.identity;
        private Vector3 _localScale = Vector3.one;

        internal Transform() { }

        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }

        public Quaternion localRotation { get => _localRotation; set => _localRotation = value; }

        public Vector3 localScale { get => _localScale; set => _localScale = value; }

        public Vector3 position { get => parentInternal == null ? _localPosition : parentInternal.TransformPoint(_localPosition); set => _localPosition = parentInternal == null ? value : parentInternal.InverseTransformPoint(value); }

        public Quaternion rotation { get => parentInternal == null ? _localRotation : parentInternal.rotation * _localRotation; set => _localRotation = parentInternal == null ? value : Quaternion.Inverse(parentInternal.rotation) * value; }

        /// <summary>World scale (approximate under rotated, non-uniformly scaled parents, as in Unity).</summary>
        public Vector3 lossyScale => parentInternal == null ? _localScale : Vector3.Scale(parentInternal.lossyScale, _localScale);

        /// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
        public Transform parent { get => parentInternal; set => SetParent(value, true); }

        public int childCount => children.Count;

        internal Vector3 TransformPoint(Vector3 point)
        {
            var p = _localPosition + _localRotation * Vector3.Scale(_localScale, point);
            return parentInternal == null ? p : parentInternal.TransformPoint(p);
        }

        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            var p = parentInternal == null ? point : parentInternal.InverseTransformPoint(point);
            p = Quaternion.Inverse(_localRotation) * (p - _localPosition);
            return new Vector3(Divide(p.x, _localScale.x), Divide(p.y, _localScale.y), Divide(p.z, _localScale.z));
        }

        private static float Divide(float a, float b) => b == 0f ? 0f : a / b;

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == null) parent = null; // a destroyed parent counts as none

            if (ReferenceEquals(parent, parentInternal)) return;

            for (var p = parent; p != null; p = p.parentInternal)
            {
                if (p == this)
                {
                    Debug.LogError("SetParent: " + name + " cannot become a child of itself or of its own child.");
                    return;
                }
            }

            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = lossyScale;

            Siblings()?.Remove(SiblingItem);
            parentInternal = parent;
            if (parent != null) parent.children.Add(this);
            else if (gameObject.isScene && !gameObject.destroyed) World.roots.Add(gameObject);

            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                var parentScale = parent == null ? Vector3.one : parent.lossyScale;
                _localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }

            World.Sync(gameObject);
        }

        /// <summary>The list this transform sits in: its parent's children or the scene's root objects.</summary>
        private System.Collections.IList Siblings()
        {
            if (parentInternal != null) return parentInternal.children;

            return gameObject.isScene ? World.roots : null;
        }

        private object SiblingItem => parentInternal != null ? (object)this : gameObject;

        /// <summary>
        /// An index out of range throws the List's ArgumentOutOfRangeException; Unity throws a
        /// UnityException saying the child is out of bounds.
        /// </summary>
        public Transform GetChild(int index) => children[index];

        public void SetSiblingIndex(int index)
        {
            var siblings = Siblings();
            if (siblings == null) return;

            object item = SiblingItem;
            siblings.Remove(item);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), item);
        }

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
    }
}
