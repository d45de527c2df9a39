/*
 * Unique audio flag. While it is set, PlayAudioSystem skips playback but still destroys requests.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Audio, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class MutedComponent : IComponent { }
