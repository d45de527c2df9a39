/*
 * Typed accessors for config-entity components, each indexed through ConfigComponentsLookup. Add
 * methods get a possibly pooled component from CreateComponent, set its value and attach it, so
 * adding a second config of the same kind to one entity throws. The theme listener list is
 * extended in place and then replaced with itself, which still raises a replace change.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class ConfigEntity : Entity {
    public AnyThemeConfigListenerComponent anyThemeConfigListener { get { return (AnyThemeConfigListenerComponent)GetComponent(ConfigComponentsLookup.AnyThemeConfigListener); } }
    public bool hasAnyThemeConfigListener { get { return HasComponent(ConfigComponentsLookup.AnyThemeConfigListener); } }

    /// <summary>
    /// Swaps in the whole list and works with or without an existing listener component.
    /// </summary>
    public void ReplaceAnyThemeConfigListener(List<IAnyThemeConfigListener> newValue) {
        var index = ConfigComponentsLookup.AnyThemeConfigListener;
        var component = (AnyThemeConfigListenerComponent)CreateComponent(index, typeof(AnyThemeConfigListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Adds without a duplicate check, so the same listener registered twice is called twice.
    /// </summary>
    public void AddAnyThemeConfigListener(IAnyThemeConfigListener value) {
        var components = hasAnyThemeConfigListener
            ? anyThemeConfigListener.value
            : new List<IAnyThemeConfigListener>();
        components.Add(value);
        ReplaceAnyThemeConfigListener(components);
    }

    /// <summary>
    /// Returns null when the component is absent; the context's hasAudioConfig is what tests
    /// presence.
    /// </summary>
    public AudioConfigComponent audioConfig { get { return (AudioConfigComponent)GetComponent(ConfigComponentsLookup.AudioConfig); } }

    public void AddAudioConfig(AudioConfig newValue) {
        var index = ConfigComponentsLookup.AudioConfig;
        var component = (AudioConfigComponent)CreateComponent(index, typeof(AudioConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public LevelConfigComponent levelConfig { get { return (LevelConfigComponent)GetComponent(ConfigComponentsLookup.LevelConfig); } }

    public void AddLevelConfig(LevelConfig newValue) {
        var index = ConfigComponentsLookup.LevelConfig;
        var component = (LevelConfigComponent)CreateComponent(index, typeof(LevelConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public ServiceConfigComponent serviceConfig { get { return (ServiceConfigComponent)GetComponent(ConfigComponentsLookup.ServiceConfig); } }

    public void AddServiceConfig(IServiceConfig newValue) {
        var index = ConfigComponentsLookup.ServiceConfig;
        var component = (ServiceConfigComponent)CreateComponent(index, typeof(ServiceConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public ThemeConfigComponent themeConfig { get { return (ThemeConfigComponent)GetComponent(ConfigComponentsLookup.ThemeConfig); } }
    public bool hasThemeConfig { get { return HasComponent(ConfigComponentsLookup.ThemeConfig); } }

    /// <summary>
    /// ConfigContext.SetThemeConfig calls this on a newly created entity, right after checking that
    /// no theme entity exists.
    /// </summary>
    public void AddThemeConfig(IThemeConfig newValue) {
        var index = ConfigComponentsLookup.ThemeConfig;
        var component = (ThemeConfigComponent)CreateComponent(index, typeof(ThemeConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public ViewConfigComponent viewConfig { get { return (ViewConfigComponent)GetComponent(ConfigComponentsLookup.ViewConfig); } }

    /// <summary>
    /// Any ViewConfig value, including null, is stored as given.
    /// </summary>
    public void AddViewConfig(ViewConfig newValue) {
        var index = ConfigComponentsLookup.ViewConfig;
        var component = (ViewConfigComponent)CreateComponent(index, typeof(ViewConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
}
