/*
 * Notifies every registered AnyThemeConfig listener in the config context each time a ThemeConfig
 * component is added, passing the entity and its value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyThemeConfigEventSystem : ReactiveSystem<ConfigEntity> {

    readonly IGroup<ConfigEntity> _listeners;
    /// <summary>
    /// Reused on each Execute; GetEntities clears it and refills it with the current listener
    /// entities.
    /// </summary>
    readonly List<ConfigEntity> _entityBuffer = new List<ConfigEntity>();
    readonly List<IAnyThemeConfigListener> _listenerBuffer = new List<IAnyThemeConfigListener>();

    public AnyThemeConfigEventSystem(Contexts contexts) : base(contexts.config) {
        _listeners = contexts.config.GetGroup(ConfigMatcher.AnyThemeConfigListener);
    }

    protected override ICollector<ConfigEntity> GetTrigger(IContext<ConfigEntity> context) {
        return context.CreateCollector(ConfigMatcher.ThemeConfig.Added());
    }

    protected override bool Filter(ConfigEntity entity) {
        return entity.hasThemeConfig;
    }

    protected override void Execute(List<ConfigEntity> entities) {
        foreach (var e in entities) {
            var component = e.themeConfig;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Changes that a listener makes to this list during its callback are seen only
                // when the list is copied again.
                _listenerBuffer.AddRange(listenerEntity.anyThemeConfigListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyThemeConfig(e, component.value);
                }
            }
        }
    }
}
