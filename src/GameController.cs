using Entitas;
using UnityEngine;

/// <summary>
/// The game's start. Sets up the contexts, the config assets and what the scene holds (the camera
/// and the game canvas), builds every system and runs them: Initialize at start, Execute and
/// Cleanup each frame, TearDown at the end.
/// </summary>
public class GameController : MonoBehaviour
{
    private Contexts _contexts;
    private Systems _systems;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _contexts.config.SetThemeConfig(Resources.Load<ThemeConfig>("Configs/ThemeConfig"));
        _contexts.config.SetLevelConfig(Resources.Load<LevelConfig>("Configs/LevelConfig"));
        _contexts.config.SetViewConfig(Resources.Load<ViewConfig>("Configs/ViewConfig"));
        _contexts.config.SetAudioConfig(Resources.Load<AudioConfig>("Configs/AudioConfig"));
        _contexts.config.SetServiceConfig(Resources.Load<ServiceConfig>("Configs/ServiceConfig"));

        var mainCamera = new GameObject("MainCamera").AddComponent<MainCameraView>();
        mainCamera.Camera = mainCamera.gameObject.AddComponent<Camera>();
        _contexts.app.SetMainCamera(mainCamera);

        // The game canvas gets its view at once, because views made during Initialize are placed
        // under it.
        var gameCanvas = _contexts.game.CreateEntity();
        gameCanvas.isGameCanvas = true;
        var gameCanvasView = Instantiate(Resources.Load<GameObject>("GameCanvas")).GetComponent<IView>();
        gameCanvasView.Link(_contexts, gameCanvas);
        gameCanvas.AddView(gameCanvasView);

        _systems = CreateSystems(_contexts);
    }

    /// <summary>
    /// Views are made after the features that ask for them, so that a view is linked before the
    /// events of its entity run. The other contexts' events run before the game's, whose destroy
    /// event must see every Destroyed flag set in the frame before cleanup.
    /// </summary>
    private static Systems CreateSystems(Contexts contexts)
    {
        return new Feature("Systems")
            .Add(new LoggingSystem(contexts))
            .Add(new LocalizationSystems(contexts))
            .Add(new MainMenuFeature(contexts))
            .Add(new GameMenuFeature(contexts))
            .Add(new LevelFeature(contexts))
            .Add(new ShapeFeature(contexts))
            .Add(new LevelSelector(contexts))
            .Add(new TopModalSystem(contexts))
            .Add(new AddViewSystem(contexts))
            .Add(new PlayAudioSystem(contexts))
            .Add(new AppEventSystems(contexts))
            .Add(new ConfigEventSystems(contexts))
            .Add(new AudioEventSystems(contexts))
            .Add(new InputEventSystems(contexts))
            .Add(new GameEventSystems(contexts))
            .Add(new GameCleanupSystems(contexts))
            .Add(new InputCleanupSystems(contexts));
    }

    private void Start()
    {
        _systems.Initialize();
        // Made after the main menu, so that it lies on top until the game is initialized.
        _contexts.CreateGameCanvasView("SplashScreen");

        if (!_contexts.app.isUserAffectedByGdpr)
        {
            TrackingService.Instance.SetGdprConsent(true);
        }

        TrackingService.Instance.TrackSessionStart();
        AdService.Instance.ShowBanner();
    }

    private void Update()
    {
        _systems.Execute();
        _systems.Cleanup();

        // The game is initialized once its first frame has run; that closes the splash screen.
        if (!_contexts.app.isGameInitialized)
        {
            _contexts.app.isGameInitialized = true;
        }
    }

    private void OnApplicationQuit()
    {
        TrackingService.Instance.TrackSessionEnd((int) Time.realtimeSinceStartup);
    }

    private void OnDestroy()
    {
        _systems.TearDown();
    }
}
