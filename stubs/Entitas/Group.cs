// Stand-in for the Entitas ECS library (groups of entities matching a matcher); not the real library.
using System.Collections;
using System.Collections.Generic;

namespace Entitas
{
    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        where TEntity : class, IEntity;

    public delegate void GroupUpdated<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        where TEntity : class, IEntity;

    public enum GroupEvent : byte { Added, Removed, AddedOrRemoved }

    public interface IGroup<TEntity> : IEnumerable<TEntity> where TEntity : class, IEntity
    {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        event GroupUpdated<TEntity> OnEntityUpdated;
        int count { get; }
        IMatcher<TEntity> matcher { get; }
        bool ContainsEntity(TEntity entity);
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;
        public event GroupUpdated<TEntity> OnEntityUpdated;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher) { _matcher = matcher; }

        public int count => _entities.Count;
        public IMatcher<TEntity> matcher => _matcher;

        internal void HandleEntitySilently(TEntity entity)
        {
            if (_matcher.Matches(entity)) Add(entity);
            else Remove(entity);
        }

        /// <summary>Updates membership and returns the event to raise (null when nothing changed).</summary>
        internal GroupChanged<TEntity> HandleEntity(TEntity entity)
        {
            if (_matcher.Matches(entity)) return Add(entity) ? OnEntityAdded : null;
            return Remove(entity) ? OnEntityRemoved : null;
        }

        internal void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        {
            if (!_entities.Contains(entity)) return;
            OnEntityRemoved?.Invoke(this, entity, index, previousComponent);
            OnEntityAdded?.Invoke(this, entity, index, newComponent);
            OnEntityUpdated?.Invoke(this, entity, index, previousComponent, newComponent);
        }

        bool Add(TEntity entity)
        {
            // Membership here never changes a retain count. In Entitas, a group retains each
            // entity it adds and releases it when the entity is removed.
            if (!entity.isEnabled || !_entities.Add(entity)) return false;
            _entitiesCache = null;
            return true;
        }

        bool Remove(TEntity entity)
        {
            if (!_entities.Remove(entity)) return false;
            _entitiesCache = null;
            return true;
        }

        public bool ContainsEntity(TEntity entity) => _entities.Contains(entity);

        public TEntity[] GetEntities()
        {
            if (_entitiesCache == null)
            {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public List<TEntity> GetEntities(List<TEntity> buffer)
        {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public TEntity GetSingleEntity()
        {
            if (_entities.Count == 0) return null;
            if (_entities.Count > 1)
                throw new EntitasException("Cannot get the single entity from " + this + "!\nGroup contains " + _entities.Count + " entities.",
                    "Make sure a group that is meant to hold one entity never holds more.");
            return GetEntities()[0];
        }

        /// <summary>Enumerates a snapshot, so the group may change while it is walked.</summary>
        public IEnumerator<TEntity> GetEnumerator() => ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => "Group(" + _matcher + ")";
    }
}
