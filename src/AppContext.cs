/// <summary>
/// Owns all App entities and exposes each Unique component as a context-level singleton. Its
/// constructor wires in the component table from AppComponentsLookup and an entity factory. Flags
/// are read and toggled by creating or destroying the one entity that carries them, and valued
/// components are set through Set or Replace. Each accessor looks the entity up through a matcher
/// group on every call instead of caching it, so it reflects the entities present at that moment.
/// </summary>
public sealed class AppContext : Entitas.Context<AppEntity> {
    /// <summary>
    /// Arguments, in order: the component slot count, a first creation index of 0, names and types
    /// that describe the components, a SafeAERC reference counter for each entity, and the factory
    /// that builds each AppEntity.
    /// </summary>
    public AppContext()
        : base(AppComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("App",
                AppComponentsLookup.componentNames,
                AppComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new AppEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has the flag and throws when more than one does.
    /// </summary>
    public AppEntity adsDisabledEntity { get { return GetGroup(AppMatcher.AdsDisabled).GetSingleEntity(); } }
    public bool areAdsDisabled {
        get { return adsDisabledEntity != null; }
        set {
            var entity = adsDisabledEntity;
            // Acts only on a change: setting true twice creates one entity, and setting false when
            // none exists does nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().areAdsDisabled = true;
                } else {
                    // Destroys the whole entity, together with any other components it carries,
                    // not just the flag.
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity gameInitializedEntity { get { return GetGroup(AppMatcher.GameInitialized).GetSingleEntity(); } }
    public bool isGameInitialized {
        get { return gameInitializedEntity != null; }
        set {
            var entity = gameInitializedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGameInitialized = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity languageEntity { get { return GetGroup(AppMatcher.Language).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences languageEntity directly, so reading it when no Language entity exists throws;
    /// check hasLanguage first.
    /// </summary>
    public LanguageComponent language { get { return languageEntity.language; } }
    public bool hasLanguage { get { return languageEntity != null; } }

    public AppEntity SetLanguage(string newValue) {
        // A second Language entity would make GetSingleEntity throw on later reads, so a duplicate
        // set is refused here.
        if (hasLanguage) {
            throw new Entitas.EntitasException("Could not set Language!\n" + this + " already has an entity with LanguageComponent!",
                "You should check if the context already has a languageEntity before setting it or use context.ReplaceLanguage().");
        }
        var entity = CreateEntity();
        entity.AddLanguage(newValue);
        return entity;
    }

    public AppEntity localizationEntity { get { return GetGroup(AppMatcher.Localization).GetSingleEntity(); } }
    public LocalizationComponent localization { get { return localizationEntity.localization; } }
    public bool hasLocalization { get { return localizationEntity != null; } }

    public AppEntity SetLocalization(Localization newValue) {
        if (hasLocalization) {
            throw new Entitas.EntitasException("Could not set Localization!\n" + this + " already has an entity with LocalizationComponent!",
                "You should check if the context already has a localizationEntity before setting it or use context.ReplaceLocalization().");
        }
        var entity = CreateEntity();
        entity.AddLocalization(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the entity on the first call and otherwise swaps the component on the existing
    /// entity, so the singleton stays unique.
    /// </summary>
    public void ReplaceLocalization(Localization newValue) {
        var entity = localizationEntity;
        if (entity == null) {
            entity = SetLocalization(newValue);
        } else {
            entity.ReplaceLocalization(newValue);
        }
    }

    public AppEntity mainCameraEntity { get { return GetGroup(AppMatcher.MainCamera).GetSingleEntity(); } }
    public MainCameraComponent mainCamera { get { return mainCameraEntity.mainCamera; } }
    public bool hasMainCamera { get { return mainCameraEntity != null; } }

    /// <summary>
    /// Throws, like SetLanguage, when a MainCamera entity already exists.
    /// </summary>
    public AppEntity SetMainCamera(MainCameraView newValue) {
        if (hasMainCamera) {
            throw new Entitas.EntitasException("Could not set MainCamera!\n" + this + " already has an entity with MainCameraComponent!",
                "You should check if the context already has a mainCameraEntity before setting it or use context.ReplaceMainCamera().");
        }
        var entity = CreateEntity();
        entity.AddMainCamera(newValue);
        return entity;
    }

    public AppEntity userAffectedByGdprEntity { get { return GetGroup(AppMatcher.UserAffectedByGdpr).GetSingleEntity(); } }
    /// <summary>
    /// Toggled the same way as areAdsDisabled.
    /// </summary>
    public bool isUserAffectedByGdpr {
        get { return userAffectedByGdprEntity != null; }
        set {
            var entity = userAffectedByGdprEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isUserAffectedByGdpr = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public AppEntity vibrationEnabledEntity { get { return GetGroup(AppMatcher.VibrationEnabled).GetSingleEntity(); } }
    /// <summary>
    /// Same create-or-destroy toggling as areAdsDisabled; changes made here feed the two vibration
    /// event systems.
    /// </summary>
    public bool isVibrationEnabled {
        get { return vibrationEnabledEntity != null; }
        set {
            var entity = vibrationEnabledEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isVibrationEnabled = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
