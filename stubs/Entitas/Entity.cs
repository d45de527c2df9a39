// Stand-in for the Entitas ECS library (entities, components, retain counting); not the real library.
using System;
using System.Collections.Generic;
using System.Text;

namespace Entitas
{
    public interface IComponent { }

    public delegate void EntityComponentChanged(IEntity entity, int index, IComponent component);
    public delegate void EntityComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent);
    public delegate void EntityEvent(IEntity entity);

    public class EntitasException : Exception
    {
        public EntitasException(string message, string hint)
            : base(hint != null ? message + "\n" + hint : message) { }
    }

    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes)
        {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    /// <summary>Automatic entity reference counting.</summary>
    public interface IAERC
    {
        int retainCount { get; }
        void Retain(object owner);
        void Release(object owner);
    }

    /// <summary>Reference counting that remembers its owners and refuses double retains and foreign releases.</summary>
    public sealed class SafeAERC : IAERC
    {
        readonly IEntity _entity;
        readonly HashSet<object> _owners = new HashSet<object>();

        public SafeAERC(IEntity entity) { _entity = entity; }

        public int retainCount => _owners.Count;

        public void Retain(object owner)
        {
            if (!_owners.Add(owner))
                throw new EntitasException("'" + owner + "' cannot retain " + _entity + "!\nEntity is already retained by this object!",
                    "The entity must be released by this object first.");
        }

        public void Release(object owner)
        {
            if (!_owners.Remove(owner))
                throw new EntitasException("'" + owner + "' cannot release " + _entity + "!\nEntity is not retained by this object!",
                    "An entity can only be released from objects that retain it.");
        }
    }

    public interface IEntity
    {
        event EntityComponentChanged OnComponentAdded;
        event EntityComponentChanged OnComponentRemoved;
        event EntityComponentReplaced OnComponentReplaced;
        event EntityEvent OnDestroyEntity;

        int totalComponents { get; }
        int creationIndex { get; }
        bool isEnabled { get; }
        ContextInfo contextInfo { get; }
        int retainCount { get; }

        void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc);
        void AddComponent(int index, IComponent component);
        void RemoveComponent(int index);
        void ReplaceComponent(int index, IComponent component);
        IComponent GetComponent(int index);
        IComponent[] GetComponents();
        int[] GetComponentIndices();
        bool HasComponent(int index);
        bool HasComponents(int[] indices);
        bool HasAnyComponent(int[] indices);
        void RemoveAllComponents();
        Stack<IComponent> GetComponentPool(int index);
        IComponent CreateComponent(int index, Type type);
        T CreateComponent<T>(int index) where T : new();
        void Destroy();
        void Retain(object owner);
        void Release(object owner);
    }

    public class Entity : IEntity
    {
        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event EntityEvent OnDestroyEntity;

        int _creationIndex;
        int _totalComponents;
        bool _isEnabled;
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;
        IAERC _aerc;

        public int totalComponents => _totalComponents;
        public int creationIndex => _creationIndex;
        public bool isEnabled => _isEnabled;
        public ContextInfo contextInfo => _contextInfo;
        public int retainCount => _aerc.retainCount;

        public void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc)
        {
            _creationIndex = creationIndex;
            _totalComponents = totalComponents;
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _aerc = aerc ?? new SafeAERC(this);
            _isEnabled = true;
        }

        public void AddComponent(int index, IComponent component)
        {
            if (!_isEnabled)
                throw new EntitasException("Cannot add component '" + NameOf(index) + "' to " + this + "!", "The entity is not enabled (it was destroyed).");
            if (HasComponent(index))
                throw new EntitasException("Cannot add component '" + NameOf(index) + "' to " + this + "!",
                    "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            _components[index] = component;
            OnComponentAdded?.Invoke(this, index, component);
        }

        public void RemoveComponent(int index)
        {
            if (!_isEnabled)
                throw new EntitasException("Cannot remove component '" + NameOf(index) + "' from " + this + "!", "The entity is not enabled (it was destroyed).");
            if (!HasComponent(index))
                throw new EntitasException("Cannot remove component '" + NameOf(index) + "' from " + this + "!",
                    "You should check if an entity has the component before removing it.");
            Replace(index, null);
        }

        public void ReplaceComponent(int index, IComponent component)
        {
            if (!_isEnabled)
                throw new EntitasException("Cannot replace component '" + NameOf(index) + "' on " + this + "!", "The entity is not enabled (it was destroyed).");
            if (HasComponent(index)) Replace(index, component);
            else if (component != null) AddComponent(index, component);
        }

        void Replace(int index, IComponent replacement)
        {
            var previous = _components[index];
            if (replacement == previous)
            {
                OnComponentReplaced?.Invoke(this, index, previous, replacement);
                return;
            }
            _components[index] = replacement;
            if (replacement != null) OnComponentReplaced?.Invoke(this, index, previous, replacement);
            else OnComponentRemoved?.Invoke(this, index, previous);
            GetComponentPool(index).Push(previous);
        }

        public IComponent GetComponent(int index)
        {
            if (!HasComponent(index))
                throw new EntitasException("Cannot get component '" + NameOf(index) + "' from " + this + "!",
                    "You should check if an entity has the component before getting it.");
            return _components[index];
        }

        /// <summary>
        /// This builds a new array on every call. Entitas caches the array until a component
        /// changes.
        /// </summary>
        public IComponent[] GetComponents()
        {
            var list = new List<IComponent>();
            foreach (var c in _components) if (c != null) list.Add(c);
            return list.ToArray();
        }

        public int[] GetComponentIndices()
        {
            var list = new List<int>();
            for (int i = 0; i < _components.Length; i++) if (_components[i] != null) list.Add(i);
            return list.ToArray();
        }

        public bool HasComponent(int index) => _components[index] != null;

        public bool HasComponents(int[] indices)
        {
            foreach (var i in indices) if (_components[i] == null) return false;
            return true;
        }

        public bool HasAnyComponent(int[] indices)
        {
            foreach (var i in indices) if (_components[i] != null) return true;
            return false;
        }

        public void RemoveAllComponents()
        {
            for (int i = 0; i < _components.Length; i++)
                if (_components[i] != null) Replace(i, null);
        }

        public Stack<IComponent> GetComponentPool(int index)
        {
            return _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());
        }

        public IComponent CreateComponent(int index, Type type)
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(type);
        }

        public T CreateComponent<T>(int index) where T : new()
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Destroy()
        {
            if (!_isEnabled)
                throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
            OnDestroyEntity?.Invoke(this);
        }

        /// <summary>Called by the context: disables the entity, removes its components, drops its handlers.</summary>
        internal void InternalDestroy()
        {
            _isEnabled = false;
            RemoveAllComponents();
            OnComponentAdded = null;
            OnComponentRemoved = null;
            OnComponentReplaced = null;
            OnDestroyEntity = null;
        }

        public void Retain(object owner) => _aerc.Retain(owner);
        /// <summary>
        /// Releasing the last owner raises nothing here. In Entitas, Entity has an OnEntityReleased
        /// event that fires when the retain count drops to zero, so that its context can take the
        /// entity back. This stub has no such event.
        /// </summary>
        public void Release(object owner) => _aerc.Release(owner);

        string NameOf(int index)
        {
            var names = _contextInfo?.componentNames;
            return names != null && index >= 0 && index < names.Length ? names[index] : index.ToString();
        }

        public override string ToString()
        {
            var sb = new StringBuilder("Entity_").Append(_creationIndex).Append('(');
            var indices = GetComponentIndices();
            for (int i = 0; i < indices.Length; i++)
                sb.Append(i == 0 ? "" : ", ").Append(NameOf(indices[i]));
            return sb.Append(')').ToString();
        }
    }
}
