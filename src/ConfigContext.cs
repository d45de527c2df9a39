/// <summary>
/// Config context that holds each config asset on its own entity. Each xEntity getter returns the
/// single member of that component's group, or null when there is none; GetSingleEntity throws if
/// more than one exists, and hasX is only a null test on that getter. SetX throws when the entity
/// already exists; otherwise it creates an entity and adds the component, so each config can be set
/// only once per context. The x component getters dereference xEntity directly, so reading one
/// before its Set call raises a null reference.
/// </summary>
public sealed class ConfigContext : Entitas.Context<ConfigEntity> {
    public ConfigContext()
        : base(ConfigComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Config",
                ConfigComponentsLookup.componentNames,
                ConfigComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new ConfigEntity()
        ) {
    }

    public ConfigEntity audioConfigEntity { get { return GetGroup(ConfigMatcher.AudioConfig).GetSingleEntity(); } }
    public AudioConfigComponent audioConfig { get { return audioConfigEntity.audioConfig; } }
    public bool hasAudioConfig { get { return audioConfigEntity != null; } }

    public ConfigEntity SetAudioConfig(AudioConfig newValue) {
        if (hasAudioConfig) {
            throw new Entitas.EntitasException("Could not set AudioConfig!\n" + this + " already has an entity with AudioConfigComponent!",
                "You should check if the context already has a audioConfigEntity before setting it or use context.ReplaceAudioConfig().");
        }
        var entity = CreateEntity();
        entity.AddAudioConfig(newValue);
        return entity;
    }

    public ConfigEntity levelConfigEntity { get { return GetGroup(ConfigMatcher.LevelConfig).GetSingleEntity(); } }
    public LevelConfigComponent levelConfig { get { return levelConfigEntity.levelConfig; } }
    public bool hasLevelConfig { get { return levelConfigEntity != null; } }

    public ConfigEntity SetLevelConfig(LevelConfig newValue) {
        if (hasLevelConfig) {
            throw new Entitas.EntitasException("Could not set LevelConfig!\n" + this + " already has an entity with LevelConfigComponent!",
                "You should check if the context already has a levelConfigEntity before setting it or use context.ReplaceLevelConfig().");
        }
        var entity = CreateEntity();
        entity.AddLevelConfig(newValue);
        return entity;
    }

    public ConfigEntity serviceConfigEntity { get { return GetGroup(ConfigMatcher.ServiceConfig).GetSingleEntity(); } }
    public ServiceConfigComponent serviceConfig { get { return serviceConfigEntity.serviceConfig; } }
    public bool hasServiceConfig { get { return serviceConfigEntity != null; } }

    public ConfigEntity SetServiceConfig(IServiceConfig newValue) {
        if (hasServiceConfig) {
            throw new Entitas.EntitasException("Could not set ServiceConfig!\n" + this + " already has an entity with ServiceConfigComponent!",
                "You should check if the context already has a serviceConfigEntity before setting it or use context.ReplaceServiceConfig().");
        }
        var entity = CreateEntity();
        entity.AddServiceConfig(newValue);
        return entity;
    }

    public ConfigEntity themeConfigEntity { get { return GetGroup(ConfigMatcher.ThemeConfig).GetSingleEntity(); } }
    public ThemeConfigComponent themeConfig { get { return themeConfigEntity.themeConfig; } }
    public bool hasThemeConfig { get { return themeConfigEntity != null; } }

    public ConfigEntity SetThemeConfig(IThemeConfig newValue) {
        if (hasThemeConfig) {
            throw new Entitas.EntitasException("Could not set ThemeConfig!\n" + this + " already has an entity with ThemeConfigComponent!",
                "You should check if the context already has a themeConfigEntity before setting it or use context.ReplaceThemeConfig().");
        }
        var entity = CreateEntity();
        entity.AddThemeConfig(newValue);
        return entity;
    }

    public ConfigEntity viewConfigEntity { get { return GetGroup(ConfigMatcher.ViewConfig).GetSingleEntity(); } }
    public ViewConfigComponent viewConfig { get { return viewConfigEntity.viewConfig; } }
    public bool hasViewConfig { get { return viewConfigEntity != null; } }

    public ConfigEntity SetViewConfig(ViewConfig newValue) {
        if (hasViewConfig) {
            throw new Entitas.EntitasException("Could not set ViewConfig!\n" + this + " already has an entity with ViewConfigComponent!",
                "You should check if the context already has a viewConfigEntity before setting it or use context.ReplaceViewConfig().");
        }
        var entity = CreateEntity();
        entity.AddViewConfig(newValue);
        return entity;
    }

    // Shortcuts to the config objects, so callers write config.theme instead of
    // config.themeConfig.value. Each throws a null reference while its config is not set.
    public IThemeConfig theme { get { return themeConfig.value; } }
    public LevelConfig level { get { return levelConfig.value; } }
    public ViewConfig view { get { return viewConfig.value; } }
    public AudioConfig audio { get { return audioConfig.value; } }
    public IServiceConfig service { get { return serviceConfig.value; } }
}
