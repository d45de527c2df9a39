/*
 * Typed accessors over an audio entity's component slots, each using its index from
 * AudioComponentsLookup. Value components come from CreateComponent, which can hand back a pooled
 * instance, and are then filled and attached. Add throws if the slot is already taken, while
 * Replace swaps the component in place. A listener list grows by changing the current list and
 * replacing the component with that same list, so a replace change is still raised. The Muted flag
 * carries no data, so one shared static instance serves whenever the pool is empty.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AudioEntity : Entity {
    public AnyMutedListenerComponent anyMutedListener { get { return (AnyMutedListenerComponent)GetComponent(AudioComponentsLookup.AnyMutedListener); } }
    public bool hasAnyMutedListener { get { return HasComponent(AudioComponentsLookup.AnyMutedListener); } }

    /// <summary>
    /// Swaps in the whole list at once and works whether or not the entity already has the
    /// component.
    /// </summary>
    public void ReplaceAnyMutedListener(List<IAnyMutedListener> newValue) {
        var index = AudioComponentsLookup.AnyMutedListener;
        var component = (AnyMutedListenerComponent)CreateComponent(index, typeof(AnyMutedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Appends without a duplicate check, so a listener added twice is called twice for each event.
    /// </summary>
    public void AddAnyMutedListener(IAnyMutedListener value) {
        var components = hasAnyMutedListener
            ? anyMutedListener.value
            : new List<IAnyMutedListener>();
        components.Add(value);
        ReplaceAnyMutedListener(components);
    }

    public AnyMutedRemovedListenerComponent anyMutedRemovedListener { get { return (AnyMutedRemovedListenerComponent)GetComponent(AudioComponentsLookup.AnyMutedRemovedListener); } }
    public bool hasAnyMutedRemovedListener { get { return HasComponent(AudioComponentsLookup.AnyMutedRemovedListener); } }

    public void ReplaceAnyMutedRemovedListener(List<IAnyMutedRemovedListener> newValue) {
        var index = AudioComponentsLookup.AnyMutedRemovedListener;
        var component = (AnyMutedRemovedListenerComponent)CreateComponent(index, typeof(AnyMutedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void AddAnyMutedRemovedListener(IAnyMutedRemovedListener value) {
        var components = hasAnyMutedRemovedListener
            ? anyMutedRemovedListener.value
            : new List<IAnyMutedRemovedListener>();
        components.Add(value);
        ReplaceAnyMutedRemovedListener(components);
    }

    public AudioComponent audio { get { return (AudioComponent)GetComponent(AudioComponentsLookup.Audio); } }
    public bool hasAudio { get { return HasComponent(AudioComponentsLookup.Audio); } }

    /// <summary>
    /// Calling this on an entity that already has Audio throws, because AddComponent refuses an
    /// occupied slot.
    /// </summary>
    public void AddAudio(UnityEngine.AudioClip newValue) {
        var index = AudioComponentsLookup.Audio;
        var component = (AudioComponent)CreateComponent(index, typeof(AudioComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared instance for the data-free flag, used only when the pool has nothing to reuse.
    /// </summary>
    static readonly MutedComponent mutedComponent = new MutedComponent();

    public bool isMuted {
        get { return HasComponent(AudioComponentsLookup.Muted); }
        set {
            // Acts only on a change, so setting true twice never reaches the add-twice error. For
            // example, setting false on an unmuted entity does nothing.
            if (value != isMuted) {
                var index = AudioComponentsLookup.Muted;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mutedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public VolumeComponent volume { get { return (VolumeComponent)GetComponent(AudioComponentsLookup.Volume); } }
    public bool hasVolume { get { return HasComponent(AudioComponentsLookup.Volume); } }

    /// <summary>
    /// The value is stored exactly as given; no range check is made here.
    /// </summary>
    public void AddVolume(float newValue) {
        var index = AudioComponentsLookup.Volume;
        var component = (VolumeComponent)CreateComponent(index, typeof(VolumeComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }
}
