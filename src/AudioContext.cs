/// <summary>
/// Audio context that keeps the Muted flag on at most one entity. mutedEntity is the single member
/// of the Muted group, or null. Setting isMuted acts only on a change: true creates a new flagged
/// entity, and false destroys that whole entity along with anything else on it.
/// </summary>
public sealed class AudioContext : Entitas.Context<AudioEntity> {

    public AudioContext()
        : base(AudioComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Audio",
                AudioComponentsLookup.componentNames,
                AudioComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new AudioEntity()
        ) {
    }

    public AudioEntity mutedEntity { get { return GetGroup(AudioMatcher.Muted).GetSingleEntity(); } }
    public bool isMuted {
        get { return mutedEntity != null; }
        set {
            var entity = mutedEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isMuted = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
