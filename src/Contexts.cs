public partial class Contexts {
    /// <summary>
    /// Backing field, null until sharedInstance is first read or set.
    /// </summary>
    static Contexts _sharedInstance;

    /// <summary>
    /// Created on first use; a test or host may set its own instance.
    /// </summary>
    public static Contexts sharedInstance {
        // Creates the instance on first read, so every later caller gets the same contexts.
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        // Assigning null makes the next read build a fresh instance with empty contexts.
        set { _sharedInstance = value; }
    }

    public AppContext app { get; set; }
    public AudioContext audio { get; set; }
    public ConfigContext config { get; set; }
    public GameContext game { get; set; }
    public InputContext input { get; set; }

    /// <summary>
    /// Creates one context of each kind; the properties can be reassigned afterwards.
    /// </summary>
    public Contexts() {
        app = new AppContext();
        audio = new AudioContext();
        config = new ConfigContext();
        game = new GameContext();
        input = new InputContext();
    }
}
