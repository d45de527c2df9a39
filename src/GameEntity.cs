/*
 * Gives GameEntity typed accessors over Entitas's index-based component storage, with one block
 * per component kind, each keyed by a constant from GameComponentsLookup. Value components get a
 * getter, a has-check, and Add, Replace and Remove methods that fill a pooled instance and pass it
 * to the base Entity. Flag components get a single bool property that adds or removes a marker.
 * Listener components hold a List of callback interfaces; their single-listener Add and Remove
 * overloads edit that list in place, then store it again through Replace so observers see a change
 * event. All blocks share the entity's per-index component pools, so an instance removed here can
 * return from a later CreateComponent call or flag set.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Each member below reaches its component through a fixed GameComponentsLookup index. Slots are
/// therefore addressed by number, not by type, and the same index must be used for get, has, add,
/// replace and remove of one kind. The base Entity enforces the presence rules: adding an index
/// that is already present fails, and removing or reading an absent one fails. The has-properties
/// are the way to test first.
/// </summary>
public sealed class GameEntity : Entity, IDestroyedEntity {
    /// <summary>
    /// Casts whatever sits at the lookup index. In Entitas, reading an index the entity lacks
    /// throws instead of returning null, so callers that are unsure should test
    /// hasAnyCloseAllPopupsListener before using this.
    /// </summary>
    public AnyCloseAllPopupsListenerComponent anyCloseAllPopupsListener { get { return (AnyCloseAllPopupsListenerComponent)GetComponent(GameComponentsLookup.AnyCloseAllPopupsListener); } }
    /// <summary>
    /// A presence test only. It is true even if the stored list is empty, which happens after a
    /// removal with removeComponentWhenEmpty set to false.
    /// </summary>
    public bool hasAnyCloseAllPopupsListener { get { return HasComponent(GameComponentsLookup.AnyCloseAllPopupsListener); } }

    /// <summary>
    /// Takes the whole list as given and stores that reference, not a copy. Later single-listener
    /// calls mutate this same list object. CreateComponent may return a pooled instance left over
    /// from an earlier removal, so value is overwritten before AddComponent publishes it.
    /// AddComponent fails if the entity already has this component, so for code that may run twice,
    /// use the Replace form.
    /// </summary>
    public void AddAnyCloseAllPopupsListener(List<IAnyCloseAllPopupsListener> newValue) {
        var index = GameComponentsLookup.AnyCloseAllPopupsListener;
        var component = (AnyCloseAllPopupsListenerComponent)CreateComponent(index, typeof(AnyCloseAllPopupsListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component is present. It adds when absent; otherwise it swaps the
    /// old instance out, returns that instance to the pool, and raises a replacement event that
    /// groups and reactive systems observe.
    /// </summary>
    public void ReplaceAnyCloseAllPopupsListener(List<IAnyCloseAllPopupsListener> newValue) {
        var index = GameComponentsLookup.AnyCloseAllPopupsListener;
        var component = (AnyCloseAllPopupsListenerComponent)CreateComponent(index, typeof(AnyCloseAllPopupsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The removed instance goes back into this index's pool and may be handed out by the next
    /// CreateComponent call. Calling this on an entity without the component fails in Entitas.
    /// </summary>
    public void RemoveAnyCloseAllPopupsListener() {
        RemoveComponent(GameComponentsLookup.AnyCloseAllPopupsListener);
    }

    /// <summary>
    /// Registers one callback. If the component exists, its current list is extended in place;
    /// otherwise a fresh list is started. Replace is used rather than Add because it covers both
    /// cases and always raises a change event. Example: with [A] stored, adding B yields [A, B] in
    /// the same List object. Adding A again yields [A, B, A], because duplicates are not filtered.
    /// </summary>
    public void AddAnyCloseAllPopupsListener(IAnyCloseAllPopupsListener value) {
        var components = hasAnyCloseAllPopupsListener
            ? anyCloseAllPopupsListener.value
            : new List<IAnyCloseAllPopupsListener>();
        components.Add(value);
        ReplaceAnyCloseAllPopupsListener(components);
    }

    /// <summary>
    /// Requires the component to be present, because the getter on the next line fails otherwise.
    /// Example: [A, B] minus A leaves [B], which is stored again through Replace. [B] minus B
    /// leaves a count of 0, so the whole component is removed. If removeComponentWhenEmpty is
    /// false, the empty list stays attached instead.
    /// </summary>
    public void RemoveAnyCloseAllPopupsListener(IAnyCloseAllPopupsListener value, bool removeComponentWhenEmpty = true) {
        var components = anyCloseAllPopupsListener.value;
        // List.Remove drops only the first equal entry, so [A, B, A] minus A gives [B, A]. If the
        // listener is not in the list, nothing changes, but the following branch still runs and
        // raises an event.
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyCloseAllPopupsListener();
        } else {
            ReplaceAnyCloseAllPopupsListener(components);
        }
    }

    /// <summary>
    /// Same accessor shape as the popups listener block, but on the AnyCurrentLevelListener index.
    /// The stored value is a List of IAnyCurrentLevelListener, and the getter throws when the
    /// component is absent.
    /// </summary>
    public AnyCurrentLevelListenerComponent anyCurrentLevelListener { get { return (AnyCurrentLevelListenerComponent)GetComponent(GameComponentsLookup.AnyCurrentLevelListener); } }
    public bool hasAnyCurrentLevelListener { get { return HasComponent(GameComponentsLookup.AnyCurrentLevelListener); } }

    /// <summary>
    /// Stores the caller's list by reference. If the same List instance is passed to two entities,
    /// both share it, and single-listener edits on one show up on the other.
    /// </summary>
    public void AddAnyCurrentLevelListener(List<IAnyCurrentLevelListener> newValue) {
        var index = GameComponentsLookup.AnyCurrentLevelListener;
        var component = (AnyCurrentLevelListenerComponent)CreateComponent(index, typeof(AnyCurrentLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace is the form the single-listener helpers rely on. Because it tolerates both absence
    /// and presence, the add path never hits the duplicate-add failure.
    /// </summary>
    public void ReplaceAnyCurrentLevelListener(List<IAnyCurrentLevelListener> newValue) {
        var index = GameComponentsLookup.AnyCurrentLevelListener;
        var component = (AnyCurrentLevelListenerComponent)CreateComponent(index, typeof(AnyCurrentLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyCurrentLevelListener() {
        RemoveComponent(GameComponentsLookup.AnyCurrentLevelListener);
    }

    /// <summary>
    /// On the first call, hasAnyCurrentLevelListener is false and a new one-element list is created
    /// and attached. Each later call appends to that stored list, and Replace fires again, even
    /// though the list object itself is unchanged.
    /// </summary>
    public void AddAnyCurrentLevelListener(IAnyCurrentLevelListener value) {
        var components = hasAnyCurrentLevelListener
            ? anyCurrentLevelListener.value
            : new List<IAnyCurrentLevelListener>();
        components.Add(value);
        ReplaceAnyCurrentLevelListener(components);
    }

    /// <summary>
    /// Mirrors the popups remove path. It edits the stored list in place, then either detaches the
    /// component when the list becomes empty and the flag allows it, or stores the same list again
    /// to signal the change.
    /// </summary>
    public void RemoveAnyCurrentLevelListener(IAnyCurrentLevelListener value, bool removeComponentWhenEmpty = true) {
        var components = anyCurrentLevelListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyCurrentLevelListener();
        } else {
            ReplaceAnyCurrentLevelListener(components);
        }
    }

    /// <summary>
    /// Accessors for the AnyCurrentLevelRemovedListener slot. This is a separate index from
    /// AnyCurrentLevelListener, so a callback registered here is not in that other list, and the
    /// reverse holds too.
    /// </summary>
    public AnyCurrentLevelRemovedListenerComponent anyCurrentLevelRemovedListener { get { return (AnyCurrentLevelRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyCurrentLevelRemovedListener); } }
    public bool hasAnyCurrentLevelRemovedListener { get { return HasComponent(GameComponentsLookup.AnyCurrentLevelRemovedListener); } }

    /// <summary>
    /// If this slot was already filled by a single-listener add, calling Add with a list fails. Use
    /// Replace to swap in a whole new list.
    /// </summary>
    public void AddAnyCurrentLevelRemovedListener(List<IAnyCurrentLevelRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyCurrentLevelRemovedListener;
        var component = (AnyCurrentLevelRemovedListenerComponent)CreateComponent(index, typeof(AnyCurrentLevelRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Hands over a new list reference. Any List obtained earlier from
    /// anyCurrentLevelRemovedListener.value is no longer the one stored after this call.
    /// </summary>
    public void ReplaceAnyCurrentLevelRemovedListener(List<IAnyCurrentLevelRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyCurrentLevelRemovedListener;
        var component = (AnyCurrentLevelRemovedListenerComponent)CreateComponent(index, typeof(AnyCurrentLevelRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyCurrentLevelRemovedListener() {
        RemoveComponent(GameComponentsLookup.AnyCurrentLevelRemovedListener);
    }

    /// <summary>
    /// The ternary picks the existing list when present. Appending therefore changes state visible
    /// to anyone already holding that list before Replace announces it.
    /// </summary>
    public void AddAnyCurrentLevelRemovedListener(IAnyCurrentLevelRemovedListener value) {
        var components = hasAnyCurrentLevelRemovedListener
            ? anyCurrentLevelRemovedListener.value
            : new List<IAnyCurrentLevelRemovedListener>();
        components.Add(value);
        ReplaceAnyCurrentLevelRemovedListener(components);
    }

    /// <summary>
    /// When removeComponentWhenEmpty is true and the last callback leaves, the slot is removed
    /// entirely, so hasAnyCurrentLevelRemovedListener becomes false. A later remove then fails
    /// until another listener is added.
    /// </summary>
    public void RemoveAnyCurrentLevelRemovedListener(IAnyCurrentLevelRemovedListener value, bool removeComponentWhenEmpty = true) {
        var components = anyCurrentLevelRemovedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyCurrentLevelRemovedListener();
        } else {
            ReplaceAnyCurrentLevelRemovedListener(components);
        }
    }

    /// <summary>
    /// Accessors for the AnyLevelCompleteListener list. The pattern is the same as the other
    /// listener slots, with the element type IAnyLevelCompleteListener.
    /// </summary>
    public AnyLevelCompleteListenerComponent anyLevelCompleteListener { get { return (AnyLevelCompleteListenerComponent)GetComponent(GameComponentsLookup.AnyLevelCompleteListener); } }
    public bool hasAnyLevelCompleteListener { get { return HasComponent(GameComponentsLookup.AnyLevelCompleteListener); } }

    /// <summary>
    /// Add with an explicit list and the single-listener overload below share a name. Overload
    /// resolution picks by argument type, so passing a List goes here and passing one
    /// IAnyLevelCompleteListener goes to the appending overload.
    /// </summary>
    public void AddAnyLevelCompleteListener(List<IAnyLevelCompleteListener> newValue) {
        var index = GameComponentsLookup.AnyLevelCompleteListener;
        var component = (AnyLevelCompleteListenerComponent)CreateComponent(index, typeof(AnyLevelCompleteListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacement swaps the component instance but keeps whatever list the caller supplies.
    /// Passing the list already stored is allowed, and that is exactly what the helpers do.
    /// </summary>
    public void ReplaceAnyLevelCompleteListener(List<IAnyLevelCompleteListener> newValue) {
        var index = GameComponentsLookup.AnyLevelCompleteListener;
        var component = (AnyLevelCompleteListenerComponent)CreateComponent(index, typeof(AnyLevelCompleteListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyLevelCompleteListener() {
        RemoveComponent(GameComponentsLookup.AnyLevelCompleteListener);
    }

    /// <summary>
    /// Example: with no component, adding L creates [L] and attaches it through Replace. Adding L2
    /// then makes the stored list [L, L2] without creating another list.
    /// </summary>
    public void AddAnyLevelCompleteListener(IAnyLevelCompleteListener value) {
        var components = hasAnyLevelCompleteListener
            ? anyLevelCompleteListener.value
            : new List<IAnyLevelCompleteListener>();
        components.Add(value);
        ReplaceAnyLevelCompleteListener(components);
    }

    /// <summary>
    /// A removal that empties the list with the default argument detaches the component. Passing
    /// false keeps an attached empty list, so hasAnyLevelCompleteListener stays true.
    /// </summary>
    public void RemoveAnyLevelCompleteListener(IAnyLevelCompleteListener value, bool removeComponentWhenEmpty = true) {
        var components = anyLevelCompleteListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyLevelCompleteListener();
        } else {
            ReplaceAnyLevelCompleteListener(components);
        }
    }

    /// <summary>
    /// Getter and presence test for the AnyPauseListener slot. The getter is only valid after a
    /// successful add.
    /// </summary>
    public AnyPauseListenerComponent anyPauseListener { get { return (AnyPauseListenerComponent)GetComponent(GameComponentsLookup.AnyPauseListener); } }
    public bool hasAnyPauseListener { get { return HasComponent(GameComponentsLookup.AnyPauseListener); } }

    /// <summary>
    /// CreateComponent supplies either a pooled AnyPauseListenerComponent or a new one. Because a
    /// pooled instance still holds its previous list reference until this assignment, value must
    /// always be set here.
    /// </summary>
    public void AddAnyPauseListener(List<IAnyPauseListener> newValue) {
        var index = GameComponentsLookup.AnyPauseListener;
        var component = (AnyPauseListenerComponent)CreateComponent(index, typeof(AnyPauseListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Because ReplaceComponent raises an event even when the list contents are unchanged, reactive
    /// code watching this slot runs after every single-listener add or remove.
    /// </summary>
    public void ReplaceAnyPauseListener(List<IAnyPauseListener> newValue) {
        var index = GameComponentsLookup.AnyPauseListener;
        var component = (AnyPauseListenerComponent)CreateComponent(index, typeof(AnyPauseListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyPauseListener() {
        RemoveComponent(GameComponentsLookup.AnyPauseListener);
    }

    /// <summary>
    /// A null list stored earlier through the list overload makes the Add call here throw
    /// NullReferenceException, since the stored value is used as is.
    /// </summary>
    public void AddAnyPauseListener(IAnyPauseListener value) {
        var components = hasAnyPauseListener
            ? anyPauseListener.value
            : new List<IAnyPauseListener>();
        components.Add(value);
        ReplaceAnyPauseListener(components);
    }

    /// <summary>
    /// Reads the current list, removes one matching entry, then decides between detaching and
    /// re-storing. With [P] and value P, the count reaches 0 and RemoveAnyPauseListener runs.
    /// </summary>
    public void RemoveAnyPauseListener(IAnyPauseListener value, bool removeComponentWhenEmpty = true) {
        var components = anyPauseListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyPauseListener();
        } else {
            ReplaceAnyPauseListener(components);
        }
    }

    /// <summary>
    /// Accessors for AnyPauseRemovedListener. This is a distinct slot from AnyPauseListener, with
    /// its own pool and its own list.
    /// </summary>
    public AnyPauseRemovedListenerComponent anyPauseRemovedListener { get { return (AnyPauseRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyPauseRemovedListener); } }
    public bool hasAnyPauseRemovedListener { get { return HasComponent(GameComponentsLookup.AnyPauseRemovedListener); } }

    /// <summary>
    /// Fails if the slot is already filled. The list reference is kept, not copied.
    /// </summary>
    public void AddAnyPauseRemovedListener(List<IAnyPauseRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyPauseRemovedListener;
        var component = (AnyPauseRemovedListenerComponent)CreateComponent(index, typeof(AnyPauseRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Covers both the first and later stores. The helpers below pass the list they just edited.
    /// </summary>
    public void ReplaceAnyPauseRemovedListener(List<IAnyPauseRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyPauseRemovedListener;
        var component = (AnyPauseRemovedListenerComponent)CreateComponent(index, typeof(AnyPauseRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyPauseRemovedListener() {
        RemoveComponent(GameComponentsLookup.AnyPauseRemovedListener);
    }

    /// <summary>
    /// Appends to the current list or starts a new one. Example: [X] plus Y becomes [X, Y],
    /// followed by a Replace event.
    /// </summary>
    public void AddAnyPauseRemovedListener(IAnyPauseRemovedListener value) {
        var components = hasAnyPauseRemovedListener
            ? anyPauseRemovedListener.value
            : new List<IAnyPauseRemovedListener>();
        components.Add(value);
        ReplaceAnyPauseRemovedListener(components);
    }

    /// <summary>
    /// The precondition is that the slot exists. Removing the last element detaches the component
    /// unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveAnyPauseRemovedListener(IAnyPauseRemovedListener value, bool removeComponentWhenEmpty = true) {
        var components = anyPauseRemovedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyPauseRemovedListener();
        } else {
            ReplaceAnyPauseRemovedListener(components);
        }
    }

    /// <summary>
    /// Accessors for the AnyShowHintListener list of IAnyShowHintListener callbacks.
    /// </summary>
    public AnyShowHintListenerComponent anyShowHintListener { get { return (AnyShowHintListenerComponent)GetComponent(GameComponentsLookup.AnyShowHintListener); } }
    public bool hasAnyShowHintListener { get { return HasComponent(GameComponentsLookup.AnyShowHintListener); } }

    /// <summary>
    /// Stores the given list as the slot's value. Reusing a pooled component instance is why each
    /// field is written before AddComponent.
    /// </summary>
    public void AddAnyShowHintListener(List<IAnyShowHintListener> newValue) {
        var index = GameComponentsLookup.AnyShowHintListener;
        var component = (AnyShowHintListenerComponent)CreateComponent(index, typeof(AnyShowHintListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace path used both by callers and by the helpers. It returns the previous component to
    /// the pool.
    /// </summary>
    public void ReplaceAnyShowHintListener(List<IAnyShowHintListener> newValue) {
        var index = GameComponentsLookup.AnyShowHintListener;
        var component = (AnyShowHintListenerComponent)CreateComponent(index, typeof(AnyShowHintListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyShowHintListener() {
        RemoveComponent(GameComponentsLookup.AnyShowHintListener);
    }

    /// <summary>
    /// The order of steps matters. The list is extended first, then handed to Replace, so observers
    /// of the change event already see the new callback in the list.
    /// </summary>
    public void AddAnyShowHintListener(IAnyShowHintListener value) {
        var components = hasAnyShowHintListener
            ? anyShowHintListener.value
            : new List<IAnyShowHintListener>();
        components.Add(value);
        ReplaceAnyShowHintListener(components);
    }

    /// <summary>
    /// Example: [H1, H2] minus H2 leaves [H1] and triggers a Replace. Then H1 removed with the flag
    /// false leaves an empty attached list rather than detaching.
    /// </summary>
    public void RemoveAnyShowHintListener(IAnyShowHintListener value, bool removeComponentWhenEmpty = true) {
        var components = anyShowHintListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyShowHintListener();
        } else {
            ReplaceAnyShowHintListener(components);
        }
    }

    /// <summary>
    /// Accessors for AnyShowHintRemovedListener. This slot is independent of the
    /// AnyShowHintListener slot above.
    /// </summary>
    public AnyShowHintRemovedListenerComponent anyShowHintRemovedListener { get { return (AnyShowHintRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyShowHintRemovedListener); } }
    public bool hasAnyShowHintRemovedListener { get { return HasComponent(GameComponentsLookup.AnyShowHintRemovedListener); } }

    /// <summary>
    /// Explicit-list add. It fails when the entity already has this slot, for example after a
    /// single-listener add.
    /// </summary>
    public void AddAnyShowHintRemovedListener(List<IAnyShowHintRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyShowHintRemovedListener;
        var component = (AnyShowHintRemovedListenerComponent)CreateComponent(index, typeof(AnyShowHintRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores the list through ReplaceComponent, which adds the component when it is missing.
    /// </summary>
    public void ReplaceAnyShowHintRemovedListener(List<IAnyShowHintRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyShowHintRemovedListener;
        var component = (AnyShowHintRemovedListenerComponent)CreateComponent(index, typeof(AnyShowHintRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyShowHintRemovedListener() {
        RemoveComponent(GameComponentsLookup.AnyShowHintRemovedListener);
    }

    /// <summary>
    /// Duplicates are appended as given. Registering the same callback twice leaves two entries,
    /// and one remove call takes out only the first.
    /// </summary>
    public void AddAnyShowHintRemovedListener(IAnyShowHintRemovedListener value) {
        var components = hasAnyShowHintRemovedListener
            ? anyShowHintRemovedListener.value
            : new List<IAnyShowHintRemovedListener>();
        components.Add(value);
        ReplaceAnyShowHintRemovedListener(components);
    }

    /// <summary>
    /// Reads the list without checking presence first. Call only when hasAnyShowHintRemovedListener
    /// is true.
    /// </summary>
    public void RemoveAnyShowHintRemovedListener(IAnyShowHintRemovedListener value, bool removeComponentWhenEmpty = true) {
        var components = anyShowHintRemovedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyShowHintRemovedListener();
        } else {
            ReplaceAnyShowHintRemovedListener(components);
        }
    }

    /// <summary>
    /// Accessors for AnyTutorialListener. The getter throws when the slot is empty.
    /// </summary>
    public AnyTutorialListenerComponent anyTutorialListener { get { return (AnyTutorialListenerComponent)GetComponent(GameComponentsLookup.AnyTutorialListener); } }
    public bool hasAnyTutorialListener { get { return HasComponent(GameComponentsLookup.AnyTutorialListener); } }

    /// <summary>
    /// Add with a whole list. The list is shared by reference with the caller.
    /// </summary>
    public void AddAnyTutorialListener(List<IAnyTutorialListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialListener;
        var component = (AnyTutorialListenerComponent)CreateComponent(index, typeof(AnyTutorialListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace keeps the same list identity the caller passes. The helpers depend on this to edit
    /// in place.
    /// </summary>
    public void ReplaceAnyTutorialListener(List<IAnyTutorialListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialListener;
        var component = (AnyTutorialListenerComponent)CreateComponent(index, typeof(AnyTutorialListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTutorialListener() {
        RemoveComponent(GameComponentsLookup.AnyTutorialListener);
    }

    /// <summary>
    /// Creates the list lazily on the first registration. Later calls reuse it and re-announce it
    /// through Replace.
    /// </summary>
    public void AddAnyTutorialListener(IAnyTutorialListener value) {
        var components = hasAnyTutorialListener
            ? anyTutorialListener.value
            : new List<IAnyTutorialListener>();
        components.Add(value);
        ReplaceAnyTutorialListener(components);
    }

    /// <summary>
    /// Example: [T] minus some callback not in the list leaves [T] unchanged, but Replace still
    /// fires because the count is not 0.
    /// </summary>
    public void RemoveAnyTutorialListener(IAnyTutorialListener value, bool removeComponentWhenEmpty = true) {
        var components = anyTutorialListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyTutorialListener();
        } else {
            ReplaceAnyTutorialListener(components);
        }
    }

    /// <summary>
    /// Accessors for AnyTutorialRemovedListener. This is a separate index and list from
    /// AnyTutorialListener.
    /// </summary>
    public AnyTutorialRemovedListenerComponent anyTutorialRemovedListener { get { return (AnyTutorialRemovedListenerComponent)GetComponent(GameComponentsLookup.AnyTutorialRemovedListener); } }
    public bool hasAnyTutorialRemovedListener { get { return HasComponent(GameComponentsLookup.AnyTutorialRemovedListener); } }

    /// <summary>
    /// Fails on an entity that already has this slot. Use Replace when unsure.
    /// </summary>
    public void AddAnyTutorialRemovedListener(List<IAnyTutorialRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialRemovedListener;
        var component = (AnyTutorialRemovedListenerComponent)CreateComponent(index, typeof(AnyTutorialRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in the given list, pooling the old component instance.
    /// </summary>
    public void ReplaceAnyTutorialRemovedListener(List<IAnyTutorialRemovedListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialRemovedListener;
        var component = (AnyTutorialRemovedListenerComponent)CreateComponent(index, typeof(AnyTutorialRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTutorialRemovedListener() {
        RemoveComponent(GameComponentsLookup.AnyTutorialRemovedListener);
    }

    /// <summary>
    /// Appends one callback, creating the list on first use, then re-stores it so the slot's change
    /// event fires.
    /// </summary>
    public void AddAnyTutorialRemovedListener(IAnyTutorialRemovedListener value) {
        var components = hasAnyTutorialRemovedListener
            ? anyTutorialRemovedListener.value
            : new List<IAnyTutorialRemovedListener>();
        components.Add(value);
        ReplaceAnyTutorialRemovedListener(components);
    }

    /// <summary>
    /// When the last callback is removed under the default flag, the slot is detached and
    /// hasAnyTutorialRemovedListener reads false.
    /// </summary>
    public void RemoveAnyTutorialRemovedListener(IAnyTutorialRemovedListener value, bool removeComponentWhenEmpty = true) {
        var components = anyTutorialRemovedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyTutorialRemovedListener();
        } else {
            ReplaceAnyTutorialRemovedListener(components);
        }
    }

    /// <summary>
    /// Accessors for AnyTutorialStepListener, a list of IAnyTutorialStepListener callbacks.
    /// </summary>
    public AnyTutorialStepListenerComponent anyTutorialStepListener { get { return (AnyTutorialStepListenerComponent)GetComponent(GameComponentsLookup.AnyTutorialStepListener); } }
    public bool hasAnyTutorialStepListener { get { return HasComponent(GameComponentsLookup.AnyTutorialStepListener); } }

    /// <summary>
    /// Explicit-list add. The slot must not already exist.
    /// </summary>
    public void AddAnyTutorialStepListener(List<IAnyTutorialStepListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialStepListener;
        var component = (AnyTutorialStepListenerComponent)CreateComponent(index, typeof(AnyTutorialStepListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store. Unlike Add, it tolerates an existing slot.
    /// </summary>
    public void ReplaceAnyTutorialStepListener(List<IAnyTutorialStepListener> newValue) {
        var index = GameComponentsLookup.AnyTutorialStepListener;
        var component = (AnyTutorialStepListenerComponent)CreateComponent(index, typeof(AnyTutorialStepListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTutorialStepListener() {
        RemoveComponent(GameComponentsLookup.AnyTutorialStepListener);
    }

    /// <summary>
    /// Example: no slot, then S1 is added, giving [S1]. S2 is added, giving [S1, S2]. Two Replace
    /// events fire in total.
    /// </summary>
    public void AddAnyTutorialStepListener(IAnyTutorialStepListener value) {
        var components = hasAnyTutorialStepListener
            ? anyTutorialStepListener.value
            : new List<IAnyTutorialStepListener>();
        components.Add(value);
        ReplaceAnyTutorialStepListener(components);
    }

    /// <summary>
    /// The same list object is edited before the branch. Code iterating that list while this runs
    /// may hit a List modification error.
    /// </summary>
    public void RemoveAnyTutorialStepListener(IAnyTutorialStepListener value, bool removeComponentWhenEmpty = true) {
        var components = anyTutorialStepListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveAnyTutorialStepListener();
        } else {
            ReplaceAnyTutorialStepListener(components);
        }
    }

    /// <summary>
    /// This one static instance is shared by every GameEntity. It is used only when the AppCanvas
    /// pool has nothing to hand out, so many entities may hold the same object for this flag.
    /// </summary>
    static readonly AppCanvasComponent appCanvasComponent = new AppCanvasComponent();

    /// <summary>
    /// The flag is modelled as presence or absence of a component. The getter is a presence test,
    /// and the setter adds or removes.
    /// </summary>
    public bool isAppCanvas {
        get { return HasComponent(GameComponentsLookup.AppCanvas); }
        set {
            // The equality guard makes repeated sets harmless. Setting true twice skips the second
            // AddComponent, which would otherwise fail as a duplicate. Setting false on an entity
            // without the flag skips a RemoveComponent that would fail.
            if (value != isAppCanvas) {
                var index = GameComponentsLookup.AppCanvas;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance, which may be the shared static one returned by an
                    // earlier removal, over the static fallback.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : appCanvasComponent;

                    AddComponent(index, component);
                } else {
                    // Removing returns the instance to the AppCanvas pool for the next true set.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for the Asset component, whose single field Value is a string.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(GameComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(GameComponentsLookup.Asset); } }

    /// <summary>
    /// Fills Value on a possibly pooled instance, then adds it. Fails if the entity already has an
    /// Asset.
    /// </summary>
    public void AddAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the stored string and raises a replacement event even when the new string equals the
    /// old.
    /// </summary>
    public void ReplaceAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(GameComponentsLookup.Asset);
    }

    /// <summary>
    /// Fallback instance for the CloseAllPopups flag, shared across all entities when the pool is
    /// empty.
    /// </summary>
    static readonly CloseAllPopupsComponent closeAllPopupsComponent = new CloseAllPopupsComponent();

    /// <summary>
    /// A bool view of whether the CloseAllPopups component is present.
    /// </summary>
    public bool isCloseAllPopups {
        get { return HasComponent(GameComponentsLookup.CloseAllPopups); }
        set {
            // Only a real change reaches the Entitas calls. For example, false to true adds the
            // component, and true to true does nothing.
            if (value != isCloseAllPopups) {
                var index = GameComponentsLookup.CloseAllPopups;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : closeAllPopupsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for CurrentLevel, which carries one int Value.
    /// </summary>
    public CurrentLevelComponent currentLevel { get { return (CurrentLevelComponent)GetComponent(GameComponentsLookup.CurrentLevel); } }
    public bool hasCurrentLevel { get { return HasComponent(GameComponentsLookup.CurrentLevel); } }

    /// <summary>
    /// Adds the level number. The int is copied into the component, so later changes to the
    /// caller's variable have no effect.
    /// </summary>
    public void AddCurrentLevel(int newValue) {
        var index = GameComponentsLookup.CurrentLevel;
        var component = (CurrentLevelComponent)CreateComponent(index, typeof(CurrentLevelComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates the level number in place of the old component. Observers of CurrentLevel get a
    /// replacement event on every call, even with an unchanged number.
    /// </summary>
    public void ReplaceCurrentLevel(int newValue) {
        var index = GameComponentsLookup.CurrentLevel;
        var component = (CurrentLevelComponent)CreateComponent(index, typeof(CurrentLevelComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentLevel() {
        RemoveComponent(GameComponentsLookup.CurrentLevel);
    }

    /// <summary>
    /// Shared fallback instance for the Destroyed flag.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Property over presence of the Destroyed component. Setting true adds the marker and setting
    /// false removes it.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            // The guard means that marking an already-marked entity is a no-op, not a
            // duplicate-add failure.
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for Fold, whose single field Direction is a FoldDirection.
    /// </summary>
    public FoldComponent fold { get { return (FoldComponent)GetComponent(GameComponentsLookup.Fold); } }
    public bool hasFold { get { return HasComponent(GameComponentsLookup.Fold); } }

    /// <summary>
    /// Writes Direction on a pooled or new instance, then adds it. Fails if a Fold is already
    /// present.
    /// </summary>
    public void AddFold(FoldDirection newDirection) {
        var index = GameComponentsLookup.Fold;
        var component = (FoldComponent)CreateComponent(index, typeof(FoldComponent));
        component.Direction = newDirection;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets a new Direction through Replace, which works with or without an existing Fold.
    /// </summary>
    public void ReplaceFold(FoldDirection newDirection) {
        var index = GameComponentsLookup.Fold;
        var component = (FoldComponent)CreateComponent(index, typeof(FoldComponent));
        component.Direction = newDirection;
        ReplaceComponent(index, component);
    }

    public void RemoveFold() {
        RemoveComponent(GameComponentsLookup.Fold);
    }

    /// <summary>
    /// Accessors for Folded, which holds Success plus three int fields: MirrorAxis, MirrorSign and
    /// MirrorEdge.
    /// </summary>
    public FoldedComponent folded { get { return (FoldedComponent)GetComponent(GameComponentsLookup.Folded); } }
    public bool hasFolded { get { return HasComponent(GameComponentsLookup.Folded); } }

    /// <summary>
    /// All four fields are written before AddComponent, because a pooled instance could still carry
    /// values from an earlier Folded.
    /// </summary>
    public void AddFolded(bool newSuccess, int newMirrorAxis, int newMirrorSign, int newMirrorEdge) {
        var index = GameComponentsLookup.Folded;
        var component = (FoldedComponent)CreateComponent(index, typeof(FoldedComponent));
        component.Success = newSuccess;
        component.MirrorAxis = newMirrorAxis;
        component.MirrorSign = newMirrorSign;
        component.MirrorEdge = newMirrorEdge;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all four fields together. There is no way here to update only one of them without
    /// passing the others again.
    /// </summary>
    public void ReplaceFolded(bool newSuccess, int newMirrorAxis, int newMirrorSign, int newMirrorEdge) {
        var index = GameComponentsLookup.Folded;
        var component = (FoldedComponent)CreateComponent(index, typeof(FoldedComponent));
        component.Success = newSuccess;
        component.MirrorAxis = newMirrorAxis;
        component.MirrorSign = newMirrorSign;
        component.MirrorEdge = newMirrorEdge;
        ReplaceComponent(index, component);
    }

    public void RemoveFolded() {
        RemoveComponent(GameComponentsLookup.Folded);
    }

    /// <summary>
    /// Accessors for FoldedListener, a list of IFoldedListener callbacks kept on this entity.
    /// </summary>
    public FoldedListenerComponent foldedListener { get { return (FoldedListenerComponent)GetComponent(GameComponentsLookup.FoldedListener); } }
    public bool hasFoldedListener { get { return HasComponent(GameComponentsLookup.FoldedListener); } }

    /// <summary>
    /// Explicit-list add. The slot must be absent.
    /// </summary>
    public void AddFoldedListener(List<IFoldedListener> newValue) {
        var index = GameComponentsLookup.FoldedListener;
        var component = (FoldedListenerComponent)CreateComponent(index, typeof(FoldedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores the given list reference through Replace.
    /// </summary>
    public void ReplaceFoldedListener(List<IFoldedListener> newValue) {
        var index = GameComponentsLookup.FoldedListener;
        var component = (FoldedListenerComponent)CreateComponent(index, typeof(FoldedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveFoldedListener() {
        RemoveComponent(GameComponentsLookup.FoldedListener);
    }

    /// <summary>
    /// Creates the list on the first registration, otherwise appends. In both cases the list is
    /// re-stored so the FoldedListener slot reports a change.
    /// </summary>
    public void AddFoldedListener(IFoldedListener value) {
        var components = hasFoldedListener
            ? foldedListener.value
            : new List<IFoldedListener>();
        components.Add(value);
        ReplaceFoldedListener(components);
    }

    /// <summary>
    /// Example: [F] minus F empties the list and detaches the slot. With removeComponentWhenEmpty
    /// false, the slot stays with [].
    /// </summary>
    public void RemoveFoldedListener(IFoldedListener value, bool removeComponentWhenEmpty = true) {
        var components = foldedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveFoldedListener();
        } else {
            ReplaceFoldedListener(components);
        }
    }

    /// <summary>
    /// Static fallback instance for the GameCanvas flag when its pool is empty.
    /// </summary>
    static readonly GameCanvasComponent gameCanvasComponent = new GameCanvasComponent();

    /// <summary>
    /// Bool over presence of GameCanvas.
    /// </summary>
    public bool isGameCanvas {
        get { return HasComponent(GameComponentsLookup.GameCanvas); }
        set {
            // Changes state only on a real transition, keeping AddComponent and RemoveComponent
            // within their presence rules.
            if (value != isGameCanvas) {
                var index = GameComponentsLookup.GameCanvas;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameCanvasComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for GameDestroyedListener, holding IGameDestroyedListener callbacks.
    /// </summary>
    public GameDestroyedListenerComponent gameDestroyedListener { get { return (GameDestroyedListenerComponent)GetComponent(GameComponentsLookup.GameDestroyedListener); } }
    public bool hasGameDestroyedListener { get { return HasComponent(GameComponentsLookup.GameDestroyedListener); } }

    /// <summary>
    /// Fails if the slot already exists. The list is not copied.
    /// </summary>
    public void AddGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        var component = (GameDestroyedListenerComponent)CreateComponent(index, typeof(GameDestroyedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store of a whole list.
    /// </summary>
    public void ReplaceGameDestroyedListener(List<IGameDestroyedListener> newValue) {
        var index = GameComponentsLookup.GameDestroyedListener;
        var component = (GameDestroyedListenerComponent)CreateComponent(index, typeof(GameDestroyedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameDestroyedListener() {
        RemoveComponent(GameComponentsLookup.GameDestroyedListener);
    }

    /// <summary>
    /// Appends one callback. On the first use it starts the list, then re-stores it through
    /// Replace.
    /// </summary>
    public void AddGameDestroyedListener(IGameDestroyedListener value) {
        var components = hasGameDestroyedListener
            ? gameDestroyedListener.value
            : new List<IGameDestroyedListener>();
        components.Add(value);
        ReplaceGameDestroyedListener(components);
    }

    /// <summary>
    /// Requires the slot to be present. Detaches when the last callback goes, unless told not to.
    /// </summary>
    public void RemoveGameDestroyedListener(IGameDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var components = gameDestroyedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveGameDestroyedListener();
        } else {
            ReplaceGameDestroyedListener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the GameMenu flag.
    /// </summary>
    static readonly GameMenuComponent gameMenuComponent = new GameMenuComponent();

    /// <summary>
    /// Bool over presence of GameMenu.
    /// </summary>
    public bool isGameMenu {
        get { return HasComponent(GameComponentsLookup.GameMenu); }
        set {
            // The guard skips work when the requested state already holds.
            if (value != isGameMenu) {
                var index = GameComponentsLookup.GameMenu;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameMenuComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for Hint, whose Value maps an int key to a HashSet of Vector2Int.
    /// </summary>
    public HintComponent hint { get { return (HintComponent)GetComponent(GameComponentsLookup.Hint); } }
    public bool hasHint { get { return HasComponent(GameComponentsLookup.Hint); } }

    /// <summary>
    /// Stores the dictionary reference. Editing that dictionary or its sets later changes the
    /// stored hint without raising any component event.
    /// </summary>
    public void AddHint(System.Collections.Generic.Dictionary<int, System.Collections.Generic.HashSet<UnityEngine.Vector2Int>> newValue) {
        var index = GameComponentsLookup.Hint;
        var component = (HintComponent)CreateComponent(index, typeof(HintComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace with a new or the same dictionary. This is the call that makes observers see a hint
    /// change.
    /// </summary>
    public void ReplaceHint(System.Collections.Generic.Dictionary<int, System.Collections.Generic.HashSet<UnityEngine.Vector2Int>> newValue) {
        var index = GameComponentsLookup.Hint;
        var component = (HintComponent)CreateComponent(index, typeof(HintComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHint() {
        RemoveComponent(GameComponentsLookup.Hint);
    }

    /// <summary>
    /// Shared fallback instance for the LevelComplete flag.
    /// </summary>
    static readonly LevelCompleteComponent levelCompleteComponent = new LevelCompleteComponent();

    /// <summary>
    /// Bool over presence of LevelComplete.
    /// </summary>
    public bool isLevelComplete {
        get { return HasComponent(GameComponentsLookup.LevelComplete); }
        set {
            // Prevents duplicate adds and removes of absent components on repeated sets.
            if (value != isLevelComplete) {
                var index = GameComponentsLookup.LevelComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for LevelShape, whose Tiles field is a HashSet of Vector2Int.
    /// </summary>
    public LevelShapeComponent levelShape { get { return (LevelShapeComponent)GetComponent(GameComponentsLookup.LevelShape); } }
    public bool hasLevelShape { get { return HasComponent(GameComponentsLookup.LevelShape); } }

    /// <summary>
    /// Keeps the caller's set by reference. Adding tiles to it afterwards is visible through
    /// levelShape.Tiles, but no event fires until ReplaceLevelShape.
    /// </summary>
    public void AddLevelShape(System.Collections.Generic.HashSet<UnityEngine.Vector2Int> newTiles) {
        var index = GameComponentsLookup.LevelShape;
        var component = (LevelShapeComponent)CreateComponent(index, typeof(LevelShapeComponent));
        component.Tiles = newTiles;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores a tile set through Replace, raising the change event that plain set edits do not.
    /// </summary>
    public void ReplaceLevelShape(System.Collections.Generic.HashSet<UnityEngine.Vector2Int> newTiles) {
        var index = GameComponentsLookup.LevelShape;
        var component = (LevelShapeComponent)CreateComponent(index, typeof(LevelShapeComponent));
        component.Tiles = newTiles;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelShape() {
        RemoveComponent(GameComponentsLookup.LevelShape);
    }

    /// <summary>
    /// Accessors for LevelShapeListener callbacks.
    /// </summary>
    public LevelShapeListenerComponent levelShapeListener { get { return (LevelShapeListenerComponent)GetComponent(GameComponentsLookup.LevelShapeListener); } }
    public bool hasLevelShapeListener { get { return HasComponent(GameComponentsLookup.LevelShapeListener); } }

    /// <summary>
    /// Explicit-list add. Fails if the slot exists.
    /// </summary>
    public void AddLevelShapeListener(List<ILevelShapeListener> newValue) {
        var index = GameComponentsLookup.LevelShapeListener;
        var component = (LevelShapeListenerComponent)CreateComponent(index, typeof(LevelShapeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store of the callback list.
    /// </summary>
    public void ReplaceLevelShapeListener(List<ILevelShapeListener> newValue) {
        var index = GameComponentsLookup.LevelShapeListener;
        var component = (LevelShapeListenerComponent)CreateComponent(index, typeof(LevelShapeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelShapeListener() {
        RemoveComponent(GameComponentsLookup.LevelShapeListener);
    }

    /// <summary>
    /// Appends one ILevelShapeListener and re-stores the list. Duplicates are kept.
    /// </summary>
    public void AddLevelShapeListener(ILevelShapeListener value) {
        var components = hasLevelShapeListener
            ? levelShapeListener.value
            : new List<ILevelShapeListener>();
        components.Add(value);
        ReplaceLevelShapeListener(components);
    }

    /// <summary>
    /// Removes the first matching callback. Detaches the slot when it becomes empty under the
    /// default flag.
    /// </summary>
    public void RemoveLevelShapeListener(ILevelShapeListener value, bool removeComponentWhenEmpty = true) {
        var components = levelShapeListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveLevelShapeListener();
        } else {
            ReplaceLevelShapeListener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the MainMenu flag.
    /// </summary>
    static readonly MainMenuComponent mainMenuComponent = new MainMenuComponent();

    /// <summary>
    /// Bool over presence of MainMenu.
    /// </summary>
    public bool isMainMenu {
        get { return HasComponent(GameComponentsLookup.MainMenu); }
        set {
            // Only real transitions call into the base Entity.
            if (value != isMainMenu) {
                var index = GameComponentsLookup.MainMenu;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mainMenuComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Modal flag.
    /// </summary>
    static readonly ModalComponent modalComponent = new ModalComponent();

    /// <summary>
    /// Bool over presence of Modal.
    /// </summary>
    public bool isModal {
        get { return HasComponent(GameComponentsLookup.Modal); }
        set {
            // Setting the current value again is a no-op.
            if (value != isModal) {
                var index = GameComponentsLookup.Modal;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : modalComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for ObjectPool, which carries a string Id and a DesperateDevs ObjectPool of IView.
    /// </summary>
    public ObjectPoolComponent objectPool { get { return (ObjectPoolComponent)GetComponent(GameComponentsLookup.ObjectPool); } }
    public bool hasObjectPool { get { return HasComponent(GameComponentsLookup.ObjectPool); } }

    /// <summary>
    /// Both Id and Value are set before AddComponent, so a pooled instance cannot leak a previous
    /// pool reference.
    /// </summary>
    public void AddObjectPool(string newId, DesperateDevs.Utils.ObjectPool<IView> newValue) {
        var index = GameComponentsLookup.ObjectPool;
        var component = (ObjectPoolComponent)CreateComponent(index, typeof(ObjectPoolComponent));
        component.Id = newId;
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces Id and Value together through Replace.
    /// </summary>
    public void ReplaceObjectPool(string newId, DesperateDevs.Utils.ObjectPool<IView> newValue) {
        var index = GameComponentsLookup.ObjectPool;
        var component = (ObjectPoolComponent)CreateComponent(index, typeof(ObjectPoolComponent));
        component.Id = newId;
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveObjectPool() {
        RemoveComponent(GameComponentsLookup.ObjectPool);
    }

    /// <summary>
    /// Accessors for Parent, which holds one IView reference.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(GameComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(GameComponentsLookup.Parent); } }

    /// <summary>
    /// Stores the IView reference as given. Fails if a Parent is already present.
    /// </summary>
    public void AddParent(IView newValue) {
        var index = GameComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the stored parent view through Replace.
    /// </summary>
    public void ReplaceParent(IView newValue) {
        var index = GameComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() {
        RemoveComponent(GameComponentsLookup.Parent);
    }

    /// <summary>
    /// Shared fallback for the Pause flag.
    /// </summary>
    static readonly PauseComponent pauseComponent = new PauseComponent();

    /// <summary>
    /// Bool over presence of Pause.
    /// </summary>
    public bool isPause {
        get { return HasComponent(GameComponentsLookup.Pause); }
        set {
            // The guard keeps repeated pause or unpause sets harmless.
            if (value != isPause) {
                var index = GameComponentsLookup.Pause;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pauseComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Pooled flag.
    /// </summary>
    static readonly PooledComponent pooledComponent = new PooledComponent();

    /// <summary>
    /// Bool over presence of Pooled.
    /// </summary>
    public bool isPooled {
        get { return HasComponent(GameComponentsLookup.Pooled); }
        set {
            // Adds or removes the marker only on an actual change.
            if (value != isPooled) {
                var index = GameComponentsLookup.Pooled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pooledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for Position3, whose Value is a Vector3.
    /// </summary>
    public Position3Component position3 { get { return (Position3Component)GetComponent(GameComponentsLookup.Position3); } }
    public bool hasPosition3 { get { return HasComponent(GameComponentsLookup.Position3); } }

    /// <summary>
    /// Vector3 is a struct, so the position is copied into the component. Changing the caller's
    /// vector afterwards does not move the entity.
    /// </summary>
    public void AddPosition3(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Position3;
        var component = (Position3Component)CreateComponent(index, typeof(Position3Component));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The way to change position with an event. Editing position3.Value directly would change the
    /// component without notifying observers.
    /// </summary>
    public void ReplacePosition3(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Position3;
        var component = (Position3Component)CreateComponent(index, typeof(Position3Component));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition3() {
        RemoveComponent(GameComponentsLookup.Position3);
    }

    /// <summary>
    /// Accessors for Position3Listener callbacks.
    /// </summary>
    public Position3ListenerComponent position3Listener { get { return (Position3ListenerComponent)GetComponent(GameComponentsLookup.Position3Listener); } }
    public bool hasPosition3Listener { get { return HasComponent(GameComponentsLookup.Position3Listener); } }

    /// <summary>
    /// Explicit-list add. Fails when the slot exists.
    /// </summary>
    public void AddPosition3Listener(List<IPosition3Listener> newValue) {
        var index = GameComponentsLookup.Position3Listener;
        var component = (Position3ListenerComponent)CreateComponent(index, typeof(Position3ListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store of the callback list.
    /// </summary>
    public void ReplacePosition3Listener(List<IPosition3Listener> newValue) {
        var index = GameComponentsLookup.Position3Listener;
        var component = (Position3ListenerComponent)CreateComponent(index, typeof(Position3ListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition3Listener() {
        RemoveComponent(GameComponentsLookup.Position3Listener);
    }

    /// <summary>
    /// Appends one IPosition3Listener, creating the list on first use, and re-stores it.
    /// </summary>
    public void AddPosition3Listener(IPosition3Listener value) {
        var components = hasPosition3Listener
            ? position3Listener.value
            : new List<IPosition3Listener>();
        components.Add(value);
        ReplacePosition3Listener(components);
    }

    /// <summary>
    /// Requires the slot. Example: [P1, P2] minus P1 leaves [P2] and fires a Replace event.
    /// </summary>
    public void RemovePosition3Listener(IPosition3Listener value, bool removeComponentWhenEmpty = true) {
        var components = position3Listener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemovePosition3Listener();
        } else {
            ReplacePosition3Listener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the SelectedShape flag.
    /// </summary>
    static readonly SelectedShapeComponent selectedShapeComponent = new SelectedShapeComponent();

    /// <summary>
    /// Bool over presence of SelectedShape.
    /// </summary>
    public bool isSelectedShape {
        get { return HasComponent(GameComponentsLookup.SelectedShape); }
        set {
            // Transitions only. Repeated true or false sets are ignored.
            if (value != isSelectedShape) {
                var index = GameComponentsLookup.SelectedShape;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : selectedShapeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for SelectedShapeListener callbacks.
    /// </summary>
    public SelectedShapeListenerComponent selectedShapeListener { get { return (SelectedShapeListenerComponent)GetComponent(GameComponentsLookup.SelectedShapeListener); } }
    public bool hasSelectedShapeListener { get { return HasComponent(GameComponentsLookup.SelectedShapeListener); } }

    /// <summary>
    /// Explicit-list add on an entity that must not have the slot yet.
    /// </summary>
    public void AddSelectedShapeListener(List<ISelectedShapeListener> newValue) {
        var index = GameComponentsLookup.SelectedShapeListener;
        var component = (SelectedShapeListenerComponent)CreateComponent(index, typeof(SelectedShapeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store of the list.
    /// </summary>
    public void ReplaceSelectedShapeListener(List<ISelectedShapeListener> newValue) {
        var index = GameComponentsLookup.SelectedShapeListener;
        var component = (SelectedShapeListenerComponent)CreateComponent(index, typeof(SelectedShapeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSelectedShapeListener() {
        RemoveComponent(GameComponentsLookup.SelectedShapeListener);
    }

    /// <summary>
    /// Single-callback add that creates or extends the list, then re-stores it.
    /// </summary>
    public void AddSelectedShapeListener(ISelectedShapeListener value) {
        var components = hasSelectedShapeListener
            ? selectedShapeListener.value
            : new List<ISelectedShapeListener>();
        components.Add(value);
        ReplaceSelectedShapeListener(components);
    }

    /// <summary>
    /// Detaches the slot when its last callback is removed and the flag is true.
    /// </summary>
    public void RemoveSelectedShapeListener(ISelectedShapeListener value, bool removeComponentWhenEmpty = true) {
        var components = selectedShapeListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveSelectedShapeListener();
        } else {
            ReplaceSelectedShapeListener(components);
        }
    }

    /// <summary>
    /// Accessors for SelectedShapeRemovedListener. Its list is separate from SelectedShapeListener.
    /// </summary>
    public SelectedShapeRemovedListenerComponent selectedShapeRemovedListener { get { return (SelectedShapeRemovedListenerComponent)GetComponent(GameComponentsLookup.SelectedShapeRemovedListener); } }
    public bool hasSelectedShapeRemovedListener { get { return HasComponent(GameComponentsLookup.SelectedShapeRemovedListener); } }

    /// <summary>
    /// Explicit-list add. Fails if already present.
    /// </summary>
    public void AddSelectedShapeRemovedListener(List<ISelectedShapeRemovedListener> newValue) {
        var index = GameComponentsLookup.SelectedShapeRemovedListener;
        var component = (SelectedShapeRemovedListenerComponent)CreateComponent(index, typeof(SelectedShapeRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceSelectedShapeRemovedListener(List<ISelectedShapeRemovedListener> newValue) {
        var index = GameComponentsLookup.SelectedShapeRemovedListener;
        var component = (SelectedShapeRemovedListenerComponent)CreateComponent(index, typeof(SelectedShapeRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSelectedShapeRemovedListener() {
        RemoveComponent(GameComponentsLookup.SelectedShapeRemovedListener);
    }

    /// <summary>
    /// Appends and re-stores. On first use the list is new.
    /// </summary>
    public void AddSelectedShapeRemovedListener(ISelectedShapeRemovedListener value) {
        var components = hasSelectedShapeRemovedListener
            ? selectedShapeRemovedListener.value
            : new List<ISelectedShapeRemovedListener>();
        components.Add(value);
        ReplaceSelectedShapeRemovedListener(components);
    }

    /// <summary>
    /// Reading the value first means this fails on an entity without the slot.
    /// </summary>
    public void RemoveSelectedShapeRemovedListener(ISelectedShapeRemovedListener value, bool removeComponentWhenEmpty = true) {
        var components = selectedShapeRemovedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveSelectedShapeRemovedListener();
        } else {
            ReplaceSelectedShapeRemovedListener(components);
        }
    }

    /// <summary>
    /// Accessors for ShapeColor, one int Value.
    /// </summary>
    public ShapeColorComponent shapeColor { get { return (ShapeColorComponent)GetComponent(GameComponentsLookup.ShapeColor); } }
    public bool hasShapeColor { get { return HasComponent(GameComponentsLookup.ShapeColor); } }

    /// <summary>
    /// Copies the int into the component and adds it.
    /// </summary>
    public void AddShapeColor(int newValue) {
        var index = GameComponentsLookup.ShapeColor;
        var component = (ShapeColorComponent)CreateComponent(index, typeof(ShapeColorComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets a new int through Replace, raising an event even if the number is unchanged.
    /// </summary>
    public void ReplaceShapeColor(int newValue) {
        var index = GameComponentsLookup.ShapeColor;
        var component = (ShapeColorComponent)CreateComponent(index, typeof(ShapeColorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShapeColor() {
        RemoveComponent(GameComponentsLookup.ShapeColor);
    }

    /// <summary>
    /// Accessors for ShapeColorListener callbacks.
    /// </summary>
    public ShapeColorListenerComponent shapeColorListener { get { return (ShapeColorListenerComponent)GetComponent(GameComponentsLookup.ShapeColorListener); } }
    public bool hasShapeColorListener { get { return HasComponent(GameComponentsLookup.ShapeColorListener); } }

    /// <summary>
    /// Explicit-list add.
    /// </summary>
    public void AddShapeColorListener(List<IShapeColorListener> newValue) {
        var index = GameComponentsLookup.ShapeColorListener;
        var component = (ShapeColorListenerComponent)CreateComponent(index, typeof(ShapeColorListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceShapeColorListener(List<IShapeColorListener> newValue) {
        var index = GameComponentsLookup.ShapeColorListener;
        var component = (ShapeColorListenerComponent)CreateComponent(index, typeof(ShapeColorListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShapeColorListener() {
        RemoveComponent(GameComponentsLookup.ShapeColorListener);
    }

    /// <summary>
    /// Adds one IShapeColorListener to the stored or a new list, then re-stores it.
    /// </summary>
    public void AddShapeColorListener(IShapeColorListener value) {
        var components = hasShapeColorListener
            ? shapeColorListener.value
            : new List<IShapeColorListener>();
        components.Add(value);
        ReplaceShapeColorListener(components);
    }

    /// <summary>
    /// Removes one matching callback, then detaches or re-stores.
    /// </summary>
    public void RemoveShapeColorListener(IShapeColorListener value, bool removeComponentWhenEmpty = true) {
        var components = shapeColorListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveShapeColorListener();
        } else {
            ReplaceShapeColorListener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the ShapeComplete flag.
    /// </summary>
    static readonly ShapeCompleteComponent shapeCompleteComponent = new ShapeCompleteComponent();

    /// <summary>
    /// Bool over presence of ShapeComplete.
    /// </summary>
    public bool isShapeComplete {
        get { return HasComponent(GameComponentsLookup.ShapeComplete); }
        set {
            // Only a state change reaches AddComponent or RemoveComponent.
            if (value != isShapeComplete) {
                var index = GameComponentsLookup.ShapeComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shapeCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for ShapeCompleteListener callbacks.
    /// </summary>
    public ShapeCompleteListenerComponent shapeCompleteListener { get { return (ShapeCompleteListenerComponent)GetComponent(GameComponentsLookup.ShapeCompleteListener); } }
    public bool hasShapeCompleteListener { get { return HasComponent(GameComponentsLookup.ShapeCompleteListener); } }

    /// <summary>
    /// Explicit-list add. The slot must be absent.
    /// </summary>
    public void AddShapeCompleteListener(List<IShapeCompleteListener> newValue) {
        var index = GameComponentsLookup.ShapeCompleteListener;
        var component = (ShapeCompleteListenerComponent)CreateComponent(index, typeof(ShapeCompleteListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceShapeCompleteListener(List<IShapeCompleteListener> newValue) {
        var index = GameComponentsLookup.ShapeCompleteListener;
        var component = (ShapeCompleteListenerComponent)CreateComponent(index, typeof(ShapeCompleteListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShapeCompleteListener() {
        RemoveComponent(GameComponentsLookup.ShapeCompleteListener);
    }

    /// <summary>
    /// Appends one callback and re-stores the list.
    /// </summary>
    public void AddShapeCompleteListener(IShapeCompleteListener value) {
        var components = hasShapeCompleteListener
            ? shapeCompleteListener.value
            : new List<IShapeCompleteListener>();
        components.Add(value);
        ReplaceShapeCompleteListener(components);
    }

    /// <summary>
    /// Example: [C] minus C detaches the slot by default, so hasShapeCompleteListener becomes
    /// false.
    /// </summary>
    public void RemoveShapeCompleteListener(IShapeCompleteListener value, bool removeComponentWhenEmpty = true) {
        var components = shapeCompleteListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveShapeCompleteListener();
        } else {
            ReplaceShapeCompleteListener(components);
        }
    }

    /// <summary>
    /// Accessors for Shape, whose Tiles is a HashSet of Vector2Int held by reference.
    /// </summary>
    public ShapeComponent shape { get { return (ShapeComponent)GetComponent(GameComponentsLookup.Shape); } }
    public bool hasShape { get { return HasComponent(GameComponentsLookup.Shape); } }

    /// <summary>
    /// Keeps the caller's set. Later edits to it change the shape silently until ReplaceShape is
    /// called.
    /// </summary>
    public void AddShape(System.Collections.Generic.HashSet<UnityEngine.Vector2Int> newTiles) {
        var index = GameComponentsLookup.Shape;
        var component = (ShapeComponent)CreateComponent(index, typeof(ShapeComponent));
        component.Tiles = newTiles;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores a tile set through Replace so that shape observers are notified.
    /// </summary>
    public void ReplaceShape(System.Collections.Generic.HashSet<UnityEngine.Vector2Int> newTiles) {
        var index = GameComponentsLookup.Shape;
        var component = (ShapeComponent)CreateComponent(index, typeof(ShapeComponent));
        component.Tiles = newTiles;
        ReplaceComponent(index, component);
    }

    public void RemoveShape() {
        RemoveComponent(GameComponentsLookup.Shape);
    }

    /// <summary>
    /// Accessors for ShapeListener callbacks.
    /// </summary>
    public ShapeListenerComponent shapeListener { get { return (ShapeListenerComponent)GetComponent(GameComponentsLookup.ShapeListener); } }
    public bool hasShapeListener { get { return HasComponent(GameComponentsLookup.ShapeListener); } }

    /// <summary>
    /// Explicit-list add.
    /// </summary>
    public void AddShapeListener(List<IShapeListener> newValue) {
        var index = GameComponentsLookup.ShapeListener;
        var component = (ShapeListenerComponent)CreateComponent(index, typeof(ShapeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceShapeListener(List<IShapeListener> newValue) {
        var index = GameComponentsLookup.ShapeListener;
        var component = (ShapeListenerComponent)CreateComponent(index, typeof(ShapeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShapeListener() {
        RemoveComponent(GameComponentsLookup.ShapeListener);
    }

    /// <summary>
    /// Creates or extends the list of IShapeListener, then re-stores it.
    /// </summary>
    public void AddShapeListener(IShapeListener value) {
        var components = hasShapeListener
            ? shapeListener.value
            : new List<IShapeListener>();
        components.Add(value);
        ReplaceShapeListener(components);
    }

    /// <summary>
    /// Requires the slot. Detaches it when emptied under the default flag.
    /// </summary>
    public void RemoveShapeListener(IShapeListener value, bool removeComponentWhenEmpty = true) {
        var components = shapeListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveShapeListener();
        } else {
            ReplaceShapeListener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the ShowHint flag.
    /// </summary>
    static readonly ShowHintComponent showHintComponent = new ShowHintComponent();

    /// <summary>
    /// Bool over presence of ShowHint.
    /// </summary>
    public bool isShowHint {
        get { return HasComponent(GameComponentsLookup.ShowHint); }
        set {
            // The guard avoids the duplicate-add and absent-remove failures.
            if (value != isShowHint) {
                var index = GameComponentsLookup.ShowHint;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showHintComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for ShowHintListener, which is separate from the AnyShowHintListener slot.
    /// </summary>
    public ShowHintListenerComponent showHintListener { get { return (ShowHintListenerComponent)GetComponent(GameComponentsLookup.ShowHintListener); } }
    public bool hasShowHintListener { get { return HasComponent(GameComponentsLookup.ShowHintListener); } }

    /// <summary>
    /// Explicit-list add.
    /// </summary>
    public void AddShowHintListener(List<IShowHintListener> newValue) {
        var index = GameComponentsLookup.ShowHintListener;
        var component = (ShowHintListenerComponent)CreateComponent(index, typeof(ShowHintListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceShowHintListener(List<IShowHintListener> newValue) {
        var index = GameComponentsLookup.ShowHintListener;
        var component = (ShowHintListenerComponent)CreateComponent(index, typeof(ShowHintListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShowHintListener() {
        RemoveComponent(GameComponentsLookup.ShowHintListener);
    }

    /// <summary>
    /// Appends one IShowHintListener and re-stores the list.
    /// </summary>
    public void AddShowHintListener(IShowHintListener value) {
        var components = hasShowHintListener
            ? showHintListener.value
            : new List<IShowHintListener>();
        components.Add(value);
        ReplaceShowHintListener(components);
    }

    /// <summary>
    /// Removes the first match, then detaches or re-stores.
    /// </summary>
    public void RemoveShowHintListener(IShowHintListener value, bool removeComponentWhenEmpty = true) {
        var components = showHintListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveShowHintListener();
        } else {
            ReplaceShowHintListener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the TopModal flag.
    /// </summary>
    static readonly TopModalComponent topModalComponent = new TopModalComponent();

    /// <summary>
    /// Bool over presence of TopModal.
    /// </summary>
    public bool isTopModal {
        get { return HasComponent(GameComponentsLookup.TopModal); }
        set {
            // Transitions only.
            if (value != isTopModal) {
                var index = GameComponentsLookup.TopModal;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : topModalComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for TopModalListener callbacks.
    /// </summary>
    public TopModalListenerComponent topModalListener { get { return (TopModalListenerComponent)GetComponent(GameComponentsLookup.TopModalListener); } }
    public bool hasTopModalListener { get { return HasComponent(GameComponentsLookup.TopModalListener); } }

    /// <summary>
    /// Explicit-list add. Fails if present.
    /// </summary>
    public void AddTopModalListener(List<ITopModalListener> newValue) {
        var index = GameComponentsLookup.TopModalListener;
        var component = (TopModalListenerComponent)CreateComponent(index, typeof(TopModalListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceTopModalListener(List<ITopModalListener> newValue) {
        var index = GameComponentsLookup.TopModalListener;
        var component = (TopModalListenerComponent)CreateComponent(index, typeof(TopModalListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTopModalListener() {
        RemoveComponent(GameComponentsLookup.TopModalListener);
    }

    /// <summary>
    /// Creates or extends the list, then re-stores it so the slot's change event fires.
    /// </summary>
    public void AddTopModalListener(ITopModalListener value) {
        var components = hasTopModalListener
            ? topModalListener.value
            : new List<ITopModalListener>();
        components.Add(value);
        ReplaceTopModalListener(components);
    }

    /// <summary>
    /// Removes one callback. An empty list detaches the slot unless the flag is false.
    /// </summary>
    public void RemoveTopModalListener(ITopModalListener value, bool removeComponentWhenEmpty = true) {
        var components = topModalListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveTopModalListener();
        } else {
            ReplaceTopModalListener(components);
        }
    }

    /// <summary>
    /// Accessors for TopModalRemovedListener. Its list is independent of TopModalListener.
    /// </summary>
    public TopModalRemovedListenerComponent topModalRemovedListener { get { return (TopModalRemovedListenerComponent)GetComponent(GameComponentsLookup.TopModalRemovedListener); } }
    public bool hasTopModalRemovedListener { get { return HasComponent(GameComponentsLookup.TopModalRemovedListener); } }

    /// <summary>
    /// Explicit-list add.
    /// </summary>
    public void AddTopModalRemovedListener(List<ITopModalRemovedListener> newValue) {
        var index = GameComponentsLookup.TopModalRemovedListener;
        var component = (TopModalRemovedListenerComponent)CreateComponent(index, typeof(TopModalRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace store.
    /// </summary>
    public void ReplaceTopModalRemovedListener(List<ITopModalRemovedListener> newValue) {
        var index = GameComponentsLookup.TopModalRemovedListener;
        var component = (TopModalRemovedListenerComponent)CreateComponent(index, typeof(TopModalRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTopModalRemovedListener() {
        RemoveComponent(GameComponentsLookup.TopModalRemovedListener);
    }

    /// <summary>
    /// Appends one ITopModalRemovedListener and re-stores the list.
    /// </summary>
    public void AddTopModalRemovedListener(ITopModalRemovedListener value) {
        var components = hasTopModalRemovedListener
            ? topModalRemovedListener.value
            : new List<ITopModalRemovedListener>();
        components.Add(value);
        ReplaceTopModalRemovedListener(components);
    }

    /// <summary>
    /// Requires the slot to exist before removing.
    /// </summary>
    public void RemoveTopModalRemovedListener(ITopModalRemovedListener value, bool removeComponentWhenEmpty = true) {
        var components = topModalRemovedListener.value;
        components.Remove(value);
        if (removeComponentWhenEmpty && components.Count == 0) {
            RemoveTopModalRemovedListener();
        } else {
            ReplaceTopModalRemovedListener(components);
        }
    }

    /// <summary>
    /// Shared fallback for the Tutorial flag.
    /// </summary>
    static readonly TutorialComponent tutorialComponent = new TutorialComponent();

    /// <summary>
    /// Bool over presence of Tutorial.
    /// </summary>
    public bool isTutorial {
        get { return HasComponent(GameComponentsLookup.Tutorial); }
        set {
            // Ignores sets that match the current state.
            if (value != isTutorial) {
                var index = GameComponentsLookup.Tutorial;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Accessors for TutorialStep, one int Value.
    /// </summary>
    public TutorialStepComponent tutorialStep { get { return (TutorialStepComponent)GetComponent(GameComponentsLookup.TutorialStep); } }
    public bool hasTutorialStep { get { return HasComponent(GameComponentsLookup.TutorialStep); } }

    /// <summary>
    /// Copies the step number in and adds the component. Fails if a TutorialStep already exists.
    /// </summary>
    public void AddTutorialStep(int newValue) {
        var index = GameComponentsLookup.TutorialStep;
        var component = (TutorialStepComponent)CreateComponent(index, typeof(TutorialStepComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moves to a new step number through Replace, notifying TutorialStep observers.
    /// </summary>
    public void ReplaceTutorialStep(int newValue) {
        var index = GameComponentsLookup.TutorialStep;
        var component = (TutorialStepComponent)CreateComponent(index, typeof(TutorialStepComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialStep() {
        RemoveComponent(GameComponentsLookup.TutorialStep);
    }

    /// <summary>
    /// Accessors for View, which holds one IView reference.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(GameComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(GameComponentsLookup.View); } }

    /// <summary>
    /// Stores the view reference. Fails if the entity already has a View.
    /// </summary>
    public void AddView(IView newValue) {
        var index = GameComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the view through Replace. The previous component instance goes back to the pool, but
    /// the old IView object itself is not touched here.
    /// </summary>
    public void ReplaceView(IView newValue) {
        var index = GameComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the View component. The IView it pointed to is not destroyed by this call.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(GameComponentsLookup.View);
    }

}
