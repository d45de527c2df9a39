// Stand-in for the Entitas ECS library (contexts that own entities and groups); not the real library.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IContext
    {
        int totalComponents { get; }
        int count { get; }
        ContextInfo contextInfo { get; }
        void DestroyAllEntities();
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity
    {
        TEntity CreateEntity();
        TEntity[] GetEntities();
        bool HasEntity(TEntity entity);
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : class, IEntity
    {
        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly Func<TEntity> _entityFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        int _creationIndex;
        TEntity[] _entitiesCache;

        readonly EntityComponentChanged _cachedComponentChanged;
        readonly EntityComponentReplaced _cachedComponentReplaced;
        readonly EntityEvent _cachedDestroyEntity;

        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo,
            Func<IEntity, IAERC> aercFactory, Func<TEntity> entityFactory)
        {
            _totalComponents = totalComponents;
            _startCreationIndex = _creationIndex = startCreationIndex;
            _contextInfo = contextInfo;
            _aercFactory = aercFactory ?? (e => new SafeAERC(e));
            _entityFactory = entityFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
            _cachedComponentChanged = UpdateGroupsComponentAddedOrRemoved;
            _cachedComponentReplaced = UpdateGroupsComponentReplaced;
            _cachedDestroyEntity = OnDestroyEntity;
        }

        public int totalComponents => _totalComponents;
        public int count => _entities.Count;
        public ContextInfo contextInfo => _contextInfo;

        public TEntity CreateEntity()
        {
            // Real Entitas first pops a previously destroyed entity from its reusable pool and
            // reactivates it. This stub always asks the factory for a new entity, so it never
            // reuses destroyed entities.
            var entity = _entityFactory();
            entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo, _aercFactory(entity));
            _entities.Add(entity);
            entity.Retain(this);
            _entitiesCache = null;
            entity.OnComponentAdded += _cachedComponentChanged;
            entity.OnComponentRemoved += _cachedComponentChanged;
            entity.OnComponentReplaced += _cachedComponentReplaced;
            entity.OnDestroyEntity += _cachedDestroyEntity;
            return entity;
        }

        public bool HasEntity(TEntity entity) => _entities.Contains(entity);

        public TEntity[] GetEntities()
        {
            if (_entitiesCache == null)
            {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public TEntity[] GetEntities(IMatcher<TEntity> matcher) => GetGroup(matcher).GetEntities();

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            if (_groups.TryGetValue(matcher, out var group)) return group;
            group = new Group<TEntity>(matcher);
            foreach (var entity in GetEntities()) group.HandleEntitySilently(entity);
            _groups.Add(matcher, group);
            foreach (var index in matcher.indices)
                (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
            return group;
        }

        public void DestroyAllEntities()
        {
            foreach (var entity in GetEntities())
                if (entity.isEnabled) entity.Destroy();
            // Real Entitas throws at this point if any destroyed entity is still retained
            // elsewhere. This stub clears the set without that check.
            _entities.Clear();
            _entitiesCache = null;
        }

        public void Reset()
        {
            DestroyAllEntities();
            _creationIndex = _startCreationIndex;
        }

        void UpdateGroupsComponentAddedOrRemoved(IEntity entity, int index, IComponent component)
        {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            var tEntity = (TEntity)entity;
            // All groups are updated first, then their events are raised (as the real library does).
            var snapshot = groups.ToArray();
            var events = new GroupChanged<TEntity>[snapshot.Length];
            for (int i = 0; i < snapshot.Length; i++) events[i] = snapshot[i].HandleEntity(tEntity);
            for (int i = 0; i < snapshot.Length; i++) events[i]?.Invoke(snapshot[i], tEntity, index, component);
        }

        void UpdateGroupsComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            var tEntity = (TEntity)entity;
            foreach (var group in groups.ToArray()) group.UpdateEntity(tEntity, index, previousComponent, newComponent);
        }

        void OnDestroyEntity(IEntity entity)
        {
            var tEntity = (TEntity)entity;
            if (!_entities.Remove(tEntity))
                throw new EntitasException("'" + this + "' cannot destroy " + entity + "!", "This context does not contain the entity.");
            _entitiesCache = null;
            ((Entity)entity).InternalDestroy();
            // Real Entitas also raises destroy events here. It pools the entity for reuse once
            // only its own hold remains, and otherwise tracks it as retained. This stub just drops
            // its hold.
            tEntity.Release(this);
        }

        public override string ToString() => _contextInfo.name;
    }
}
