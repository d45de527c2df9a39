/*
 * Typed accessors for every App component on an entity, each addressing its slot by its
 * AppComponentsLookup index. Flag components are toggled through bool properties that reuse pooled
 * or shared empty instances. Valued components go through Add or Replace methods that get an
 * instance with CreateComponent, fill it and attach it. Listener components hold a list that the
 * AddAny...Listener methods extend and then re-attach, which puts the entity into the listener
 * group the event systems read.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AppEntity : Entity {
    /// <summary>
    /// Flag components hold no data, so one shared instance can sit on any number of entities; it
    /// is used only when the pool for this index is empty.
    /// </summary>
    static readonly AdsDisabledComponent adsDisabledComponent = new AdsDisabledComponent();

    public bool areAdsDisabled {
        get { return HasComponent(AppComponentsLookup.AdsDisabled); }
        set {
            // Skipping unchanged values matters: AddComponent on an entity that already has the
            // flag throws, and so does removing an absent one.
            if (value != areAdsDisabled) {
                var index = AppComponentsLookup.AdsDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers an instance returned to the pool by an earlier removal and otherwise
                    // falls back to the shared static instance.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : adsDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// GetComponent throws when the listener component is absent, so check
    /// hasAnyGameInitializedListener first.
    /// </summary>
    public AnyGameInitializedListenerComponent anyGameInitializedListener { get { return (AnyGameInitializedListenerComponent)GetComponent(AppComponentsLookup.AnyGameInitializedListener); } }
    public bool hasAnyGameInitializedListener { get { return HasComponent(AppComponentsLookup.AnyGameInitializedListener); } }

    public void ReplaceAnyGameInitializedListener(List<IAnyGameInitializedListener> newValue) {
        var index = AppComponentsLookup.AnyGameInitializedListener;
        // CreateComponent takes a pooled instance of the type when one is available and creates a
        // new one otherwise.
        var component = (AnyGameInitializedListenerComponent)CreateComponent(index, typeof(AnyGameInitializedListenerComponent));
        component.value = newValue;
        // ReplaceComponent adds the component when it is missing and swaps it in otherwise,
        // raising the entity's change events either way.
        ReplaceComponent(index, component);
    }

    public void AddAnyGameInitializedListener(IAnyGameInitializedListener value) {
        // Reuses the entity's existing list when there is one, so the new listener is appended in
        // place. Example: after two calls with listeners A and B the list is [A, B], and each call
        // re-attaches it through Replace. The same listener added twice is stored twice and
        // notified twice.
        var components = hasAnyGameInitializedListener
            ? anyGameInitializedListener.value
            : new List<IAnyGameInitializedListener>();
        components.Add(value);
        ReplaceAnyGameInitializedListener(components);
    }

    public AnyLocalizationListenerComponent anyLocalizationListener { get { return (AnyLocalizationListenerComponent)GetComponent(AppComponentsLookup.AnyLocalizationListener); } }
    public bool hasAnyLocalizationListener { get { return HasComponent(AppComponentsLookup.AnyLocalizationListener); } }

    /// <summary>
    /// Same pattern as the game-initialized listener: wraps the given list in a fresh component and
    /// replaces the old one.
    /// </summary>
    public void ReplaceAnyLocalizationListener(List<IAnyLocalizationListener> newValue) {
        var index = AppComponentsLookup.AnyLocalizationListener;
        var component = (AnyLocalizationListenerComponent)CreateComponent(index, typeof(AnyLocalizationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Appends to the existing list or starts a new one; duplicates are kept.
    /// </summary>
    public void AddAnyLocalizationListener(IAnyLocalizationListener value) {
        var components = hasAnyLocalizationListener
            ? anyLocalizationListener.value
            : new List<IAnyLocalizationListener>();
        components.Add(value);
        ReplaceAnyLocalizationListener(components);
    }

    public AnyProgressListenerComponent anyProgressListener { get { return (AnyProgressListenerComponent)GetComponent(AppComponentsLookup.AnyProgressListener); } }
    public bool hasAnyProgressListener { get { return HasComponent(AppComponentsLookup.AnyProgressListener); } }

    public void ReplaceAnyProgressListener(List<IAnyProgressListener> newValue) {
        var index = AppComponentsLookup.AnyProgressListener;
        var component = (AnyProgressListenerComponent)CreateComponent(index, typeof(AnyProgressListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyProgressListener(IAnyProgressListener value) {
        var components = hasAnyProgressListener
            ? anyProgressListener.value
            : new List<IAnyProgressListener>();
        components.Add(value);
        ReplaceAnyProgressListener(components);
    }

    public AnyVibrationEnabledListenerComponent anyVibrationEnabledListener { get { return (AnyVibrationEnabledListenerComponent)GetComponent(AppComponentsLookup.AnyVibrationEnabledListener); } }
    public bool hasAnyVibrationEnabledListener { get { return HasComponent(AppComponentsLookup.AnyVibrationEnabledListener); } }

    /// <summary>
    /// AnyVibrationEnabledEventSystem reads this list through the AnyVibrationEnabledListener
    /// group.
    /// </summary>
    public void ReplaceAnyVibrationEnabledListener(List<IAnyVibrationEnabledListener> newValue) {
        var index = AppComponentsLookup.AnyVibrationEnabledListener;
        var component = (AnyVibrationEnabledListenerComponent)CreateComponent(index, typeof(AnyVibrationEnabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Registering here is enough for the entity to join that group, because the first call
    /// attaches the component.
    /// </summary>
    public void AddAnyVibrationEnabledListener(IAnyVibrationEnabledListener value) {
        var components = hasAnyVibrationEnabledListener
            ? anyVibrationEnabledListener.value
            : new List<IAnyVibrationEnabledListener>();
        components.Add(value);
        ReplaceAnyVibrationEnabledListener(components);
    }

    public AnyVibrationEnabledRemovedListenerComponent anyVibrationEnabledRemovedListener { get { return (AnyVibrationEnabledRemovedListenerComponent)GetComponent(AppComponentsLookup.AnyVibrationEnabledRemovedListener); } }
    public bool hasAnyVibrationEnabledRemovedListener { get { return HasComponent(AppComponentsLookup.AnyVibrationEnabledRemovedListener); } }

    /// <summary>
    /// Read by AnyVibrationEnabledRemovedEventSystem when the vibration flag is removed.
    /// </summary>
    public void ReplaceAnyVibrationEnabledRemovedListener(List<IAnyVibrationEnabledRemovedListener> newValue) {
        var index = AppComponentsLookup.AnyVibrationEnabledRemovedListener;
        var component = (AnyVibrationEnabledRemovedListenerComponent)CreateComponent(index, typeof(AnyVibrationEnabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Appends in place like the other Add methods; the list itself is never copied here.
    /// </summary>
    public void AddAnyVibrationEnabledRemovedListener(IAnyVibrationEnabledRemovedListener value) {
        var components = hasAnyVibrationEnabledRemovedListener
            ? anyVibrationEnabledRemovedListener.value
            : new List<IAnyVibrationEnabledRemovedListener>();
        components.Add(value);
        ReplaceAnyVibrationEnabledRemovedListener(components);
    }

    /// <summary>
    /// Shared empty instance, used when no pooled GameInitialized component is available.
    /// </summary>
    static readonly GameInitializedComponent gameInitializedComponent = new GameInitializedComponent();

    public bool isGameInitialized {
        get { return HasComponent(AppComponentsLookup.GameInitialized); }
        set {
            // Guarded like areAdsDisabled: true reuses a pooled or shared instance, and false
            // removes the component.
            if (value != isGameInitialized) {
                var index = AppComponentsLookup.GameInitialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameInitializedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public LanguageComponent language { get { return (LanguageComponent)GetComponent(AppComponentsLookup.Language); } }
    public bool hasLanguage { get { return HasComponent(AppComponentsLookup.Language); } }

    /// <summary>
    /// Uses AddComponent, so calling it on an entity that already has Language throws; the string
    /// is stored as given, null included.
    /// </summary>
    public void AddLanguage(string newValue) {
        var index = AppComponentsLookup.Language;
        var component = (LanguageComponent)CreateComponent(index, typeof(LanguageComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public LocalizationComponent localization { get { return (LocalizationComponent)GetComponent(AppComponentsLookup.Localization); } }
    public bool hasLocalization { get { return HasComponent(AppComponentsLookup.Localization); } }

    /// <summary>
    /// Throws on an entity that already has Localization; use ReplaceLocalization to change it.
    /// </summary>
    public void AddLocalization(Localization newValue) {
        var index = AppComponentsLookup.Localization;
        var component = (LocalizationComponent)CreateComponent(index, typeof(LocalizationComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLocalization(Localization newValue) {
        var index = AppComponentsLookup.Localization;
        // Builds a new component around the value instead of editing the attached one, so the
        // entity reports a replacement.
        var component = (LocalizationComponent)CreateComponent(index, typeof(LocalizationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public MainCameraComponent mainCamera { get { return (MainCameraComponent)GetComponent(AppComponentsLookup.MainCamera); } }

    /// <summary>
    /// Attaches the camera view once; a second call on the same entity throws.
    /// </summary>
    public void AddMainCamera(MainCameraView newValue) {
        var index = AppComponentsLookup.MainCamera;
        var component = (MainCameraComponent)CreateComponent(index, typeof(MainCameraComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Casts the stored component; throws when Progress is absent, so test hasProgress first.
    /// </summary>
    public ProgressComponent progress { get { return (ProgressComponent)GetComponent(AppComponentsLookup.Progress); } }
    public bool hasProgress { get { return HasComponent(AppComponentsLookup.Progress); } }

    /// <summary>
    /// Shared empty instance for the UserAffectedByGdpr flag when its pool is empty.
    /// </summary>
    static readonly UserAffectedByGdprComponent userAffectedByGdprComponent = new UserAffectedByGdprComponent();

    public bool isUserAffectedByGdpr {
        get { return HasComponent(AppComponentsLookup.UserAffectedByGdpr); }
        set {
            if (value != isUserAffectedByGdpr) {
                var index = AppComponentsLookup.UserAffectedByGdpr;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : userAffectedByGdprComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared instance for the vibration flag.
    /// </summary>
    static readonly VibrationEnabledComponent vibrationEnabledComponent = new VibrationEnabledComponent();

    /// <summary>
    /// Adding this flag triggers AnyVibrationEnabledEventSystem, and removing it triggers
    /// AnyVibrationEnabledRemovedEventSystem.
    /// </summary>
    public bool isVibrationEnabled {
        get { return HasComponent(AppComponentsLookup.VibrationEnabled); }
        set {
            if (value != isVibrationEnabled) {
                var index = AppComponentsLookup.VibrationEnabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : vibrationEnabledComponent;

                    AddComponent(index, component);
                } else {
                    // The removed component goes back to the pool, where the next true setting
                    // picks it up before the shared instance.
                    RemoveComponent(index);
                }
            }
        }
    }
}
