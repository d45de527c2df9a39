// Stand-in for the Entitas ECS library (systems, reactive systems, system lists); not the real library.
using System.Collections.Generic;

namespace Entitas
{
    public interface ISystem { }
    public interface IInitializeSystem : ISystem { void Initialize(); }
    public interface IExecuteSystem : ISystem { void Execute(); }
    public interface ICleanupSystem : ISystem { void Cleanup(); }
    public interface ITearDownSystem : ISystem { void TearDown(); }

    public interface IReactiveSystem : IExecuteSystem
    {
        void Activate();
        void Deactivate();
        void Clear();
    }

    /// <summary>Runs Execute(list) on the entities its collector gathered since the last run.</summary>
    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity
    {
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context) { _collector = GetTrigger(context); }
        protected ReactiveSystem(ICollector<TEntity> collector) { _collector = collector; }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate() => _collector.Activate();
        public void Deactivate() => _collector.Deactivate();
        public void Clear() => _collector.ClearCollectedEntities();

        public void Execute()
        {
            if (_collector.count == 0) return;
            foreach (var entity in _collector.collectedEntities)
            {
                if (Filter(entity))
                {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collector.ClearCollectedEntities();
            if (_buffer.Count == 0) return;
            try
            {
                Execute(_buffer);
            }
            finally
            {
                foreach (var entity in _buffer) entity.Release(this);
                _buffer.Clear();
            }
        }

        public override string ToString() => "ReactiveSystem(" + GetType().Name + ")";
    }

    /// <summary>An ordered list of systems, itself a system of every phase.</summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system)
        {
            if (system is IInitializeSystem initializeSystem) _initializeSystems.Add(initializeSystem);
            if (system is IExecuteSystem executeSystem) _executeSystems.Add(executeSystem);
            if (system is ICleanupSystem cleanupSystem) _cleanupSystems.Add(cleanupSystem);
            if (system is ITearDownSystem tearDownSystem) _tearDownSystems.Add(tearDownSystem);
            return this;
        }

        public virtual void Initialize() { foreach (var s in _initializeSystems) s.Initialize(); }
        public virtual void Execute() { foreach (var s in _executeSystems) s.Execute(); }
        public virtual void Cleanup() { foreach (var s in _cleanupSystems) s.Cleanup(); }
        public virtual void TearDown() { foreach (var s in _tearDownSystems) s.TearDown(); }

        public void ActivateReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                if (system is IReactiveSystem reactive) reactive.Activate();
                if (system is Systems nested) nested.ActivateReactiveSystems();
            }
        }

        public void DeactivateReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                if (system is IReactiveSystem reactive) reactive.Deactivate();
                if (system is Systems nested) nested.DeactivateReactiveSystems();
            }
        }

        public void ClearReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                if (system is IReactiveSystem reactive) reactive.Clear();
                if (system is Systems nested) nested.ClearReactiveSystems();
            }
        }
    }
}
