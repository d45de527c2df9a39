/// <summary>
/// Settings modal that binds a sound switch and a vibration switch to flags in the shared audio and
/// app contexts, and wires purchase restore, rating and an opt-out popup to buttons. The click
/// handlers set in Awake only flip the context flags. The switches are not touched there; they
/// follow the Any-listener callbacks, which receive the flag being set or removed. Link seeds both
/// switches from the current state, with sound shown on when not muted. It then creates one
/// listener entity in each context and shows the GDPR button only for affected users. OnDestroyed
/// destroys both listener entities, ending the callbacks.
/// </summary>
public class SettingsScreenView : ModalUnityView, IAnyMutedListener, IAnyMutedRemovedListener, IAnyVibrationEnabledListener, IAnyVibrationEnabledRemovedListener
{
  private static IapService IapService => IapService.Instance;

  public UiButton SoundButton;
  public UiSwitch SoundSwitch;
  public UiButton VibrationButton;
  public UiSwitch VibrationSwitch;
  public UiButton RestorePurchasesButton;
  public UiButton RateButton;
  public UiButton GdprButton;
  private AudioEntity _audioListener;
  private AppEntity _appListener;

  private void Awake()
  {
    var contexts = Contexts.sharedInstance;

    SoundButton.AddClickListener(button => { contexts.audio.isMuted = !contexts.audio.isMuted; });
    VibrationButton.AddClickListener(button => { contexts.app.isVibrationEnabled = !contexts.app.isVibrationEnabled; });
    RestorePurchasesButton.AddClickListener(button => { IapService.RestorePurchases(); });
    RateButton.AddClickListener(button => { AppRating.Rate(); });
    GdprButton.AddClickListener(button => { contexts.CreateGameCanvasView("GdprOptOutPopup"); });
  }

  public override void Link(Contexts contexts, GameEntity entity)
  {
    base.Link(contexts, entity);

    SoundSwitch.SetIsToggled(!contexts.audio.isMuted);
    VibrationSwitch.SetIsToggled(contexts.app.isVibrationEnabled);

    _audioListener = contexts.audio.CreateEntity();
    _audioListener.AddAnyMutedListener(this);
    _audioListener.AddAnyMutedRemovedListener(this);

    _appListener = contexts.app.CreateEntity();
    _appListener.AddAnyVibrationEnabledListener(this);
    _appListener.AddAnyVibrationEnabledRemovedListener(this);

    GdprButton.gameObject.SetActive(contexts.app.isUserAffectedByGdpr);
  }

  public void OnAnyMuted(AudioEntity entity)
  {
    SoundSwitch.SetIsToggled(false, true);
  }

  public void OnAnyMutedRemoved(AudioEntity entity)
  {
    SoundSwitch.SetIsToggled(true, true);
  }

  public void OnAnyVibrationEnabled(AppEntity entity)
  {
    VibrationSwitch.SetIsToggled(true, true);
  }

  public void OnAnyVibrationEnabledRemoved(AppEntity entity)
  {
    VibrationSwitch.SetIsToggled(false, true);
  }

  public override void OnDestroyed(GameEntity entity)
  {
    base.OnDestroyed(entity);

    _audioListener.Destroy();
    _appListener.Destroy();
  }
}
