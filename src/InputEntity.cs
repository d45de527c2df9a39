/*
 * Typed accessors for the four input components, each a thin wrapper over Entity's index-based
 * calls using InputComponentsLookup constants. Value components follow Add (fails if present),
 * Replace (adds or swaps in a new component) and Remove. The two listener components also get
 * per-listener Add and Remove, which edit the stored list and then call Replace so the entity
 * reports a change. DestroyedInput is a data-free flag toggled through a bool property.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputEntity : Entity {

    /// <summary>
    /// Throws if the component is absent; check hasAnyStartLevelListener first.
    /// </summary>
    public AnyStartLevelListenerComponent anyStartLevelListener { get { return (AnyStartLevelListenerComponent)GetComponent(InputComponentsLookup.AnyStartLevelListener); } }
    public bool hasAnyStartLevelListener { get { return HasComponent(InputComponentsLookup.AnyStartLevelListener); } }

    public void AddAnyStartLevelListener(System.Collections.Generic.List<IAnyStartLevelListener> newValue) {
        var index = InputComponentsLookup.AnyStartLevelListener;
        // CreateComponent hands back a pooled instance for this index when one exists, otherwise a
        // new one, so every field must be assigned here.
        var component = (AnyStartLevelListenerComponent)CreateComponent(index, typeof(AnyStartLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyStartLevelListener(System.Collections.Generic.List<IAnyStartLevelListener> newValue) {
        var index = InputComponentsLookup.AnyStartLevelListener;
        var component = (AnyStartLevelListenerComponent)CreateComponent(index, typeof(AnyStartLevelListenerComponent));
        component.value = newValue;
        // ReplaceComponent also adds the component when missing, which the per-listener overload
        // below relies on.
        ReplaceComponent(index, component);
    }

    public void RemoveAnyStartLevelListener() {
        RemoveComponent(InputComponentsLookup.AnyStartLevelListener);
    }

    /// <summary>
    /// Appends to the existing list in place, creating a list only when none exists; duplicates are
    /// kept, since List.Add does not check.
    /// </summary>
    public void AddAnyStartLevelListener(IAnyStartLevelListener value) {
        var listeners = hasAnyStartLevelListener
            ? anyStartLevelListener.value
            : new System.Collections.Generic.List<IAnyStartLevelListener>();
        listeners.Add(value);
        // Replace runs even when the same list object is reused, so the entity's replace event
        // still fires.
        ReplaceAnyStartLevelListener(listeners);
    }

    /// <summary>
    /// Requires the component to exist, since it reads anyStartLevelListener first; List.Remove
    /// drops only the first match and ignores unknown listeners. Example: one listener, default
    /// flag, the list empties and the component is removed; with the flag false an empty list stays
    /// attached.
    /// </summary>
    public void RemoveAnyStartLevelListener(IAnyStartLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyStartLevelListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyStartLevelListener();
        } else {
            ReplaceAnyStartLevelListener(listeners);
        }
    }

    /// <summary>
    /// Used when the pool for this index is empty; one instance can serve every entity because the
    /// flag carries no data.
    /// </summary>
    static readonly DestroyedInputComponent destroyedInputComponent = new DestroyedInputComponent();

    public bool isDestroyedInput {
        get { return HasComponent(InputComponentsLookup.DestroyedInput); }
        set {
            // Acts only on a real change, so setting true twice avoids AddComponent's
            // already-present error and setting false twice avoids RemoveComponent's
            // missing-component error.
            if (value != isDestroyedInput) {
                var index = InputComponentsLookup.DestroyedInput;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedInputComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public DestroyedInputListenerComponent destroyedInputListener { get { return (DestroyedInputListenerComponent)GetComponent(InputComponentsLookup.DestroyedInputListener); } }
    public bool hasDestroyedInputListener { get { return HasComponent(InputComponentsLookup.DestroyedInputListener); } }

    public void AddDestroyedInputListener(System.Collections.Generic.List<IDestroyedInputListener> newValue) {
        var index = InputComponentsLookup.DestroyedInputListener;
        var component = (DestroyedInputListenerComponent)CreateComponent(index, typeof(DestroyedInputListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDestroyedInputListener(System.Collections.Generic.List<IDestroyedInputListener> newValue) {
        var index = InputComponentsLookup.DestroyedInputListener;
        var component = (DestroyedInputListenerComponent)CreateComponent(index, typeof(DestroyedInputListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDestroyedInputListener() {
        RemoveComponent(InputComponentsLookup.DestroyedInputListener);
    }

    /// <summary>
    /// Same list-editing pattern as AddAnyStartLevelListener(value), for IDestroyedInputListener.
    /// </summary>
    public void AddDestroyedInputListener(IDestroyedInputListener value) {
        var listeners = hasDestroyedInputListener
            ? destroyedInputListener.value
            : new System.Collections.Generic.List<IDestroyedInputListener>();
        listeners.Add(value);
        ReplaceDestroyedInputListener(listeners);
    }

    public void RemoveDestroyedInputListener(IDestroyedInputListener value, bool removeComponentWhenEmpty = true) {
        var listeners = destroyedInputListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDestroyedInputListener();
        } else {
            ReplaceDestroyedInputListener(listeners);
        }
    }

    public StartLevelComponent startLevel { get { return (StartLevelComponent)GetComponent(InputComponentsLookup.StartLevel); } }
    public bool hasStartLevel { get { return HasComponent(InputComponentsLookup.StartLevel); } }

    /// <summary>
    /// Sets both Value and IsRestart on the possibly pooled instance before attaching it, so no
    /// field from an earlier use survives.
    /// </summary>
    public void AddStartLevel(int newValue, bool newIsRestart) {
        var index = InputComponentsLookup.StartLevel;
        var component = (StartLevelComponent)CreateComponent(index, typeof(StartLevelComponent));
        component.Value = newValue;
        component.IsRestart = newIsRestart;
        AddComponent(index, component);
    }

    public void ReplaceStartLevel(int newValue, bool newIsRestart) {
        var index = InputComponentsLookup.StartLevel;
        var component = (StartLevelComponent)CreateComponent(index, typeof(StartLevelComponent));
        component.Value = newValue;
        component.IsRestart = newIsRestart;
        ReplaceComponent(index, component);
    }

    public void RemoveStartLevel() {
        RemoveComponent(InputComponentsLookup.StartLevel);
    }
}
