/*
 * Splash view that, once linked, tints its logo from the theme and listens on the app context for
 * loading progress and game initialization. Initialization marks its own game entity destroyed,
 * and OnDestroyed removes the listener entity.
 */
using Entitas;

public class SplashScreenView : UnityView, IAnyProgressListener, IAnyGameInitializedListener
{
  public UiImage Logo;

  private IGroup<AppEntity> _progress;
  private AppEntity _appListener;

  public override void Link(Contexts contexts, GameEntity entity)
  {
    base.Link(contexts, entity);

    _progress = contexts.app.GetGroup(AppMatcher.Progress);

    _appListener = contexts.app.CreateEntity();
    _appListener.AddAnyProgressListener(this);
    _appListener.AddAnyGameInitializedListener(this);

    var theme = contexts.config.theme;
    Logo.Color = theme.SplashScreenLogoColor;
  }

  public void OnAnyProgress(AppEntity entity, float value)
  {
    var sum = 0f;
    foreach (var loader in _progress)
    {
      sum += loader.progress.Value;
    }

    // An empty Progress group gives 0/0, which in float math yields NaN rather than an exception.
    var average = sum / _progress.count;
  }

  public void OnAnyGameInitialized(AppEntity entity)
  {
    _linkedEntity.isDestroyed = true;
  }

  public override void OnDestroyed(GameEntity entity)
  {
    base.OnDestroyed(entity);

    _appListener.Destroy();
  }
}
