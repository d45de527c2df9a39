// Stand-in for the Entitas code generator attributes (Entitas.CodeGeneration.Attributes); not the real library.
using System;

namespace Entitas.CodeGeneration.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public readonly string contextName;
        public ContextAttribute(string contextName) { this.contextName = contextName; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class UniqueAttribute : Attribute { }

    public enum EventTarget { Any, Self }

    public enum EventType { Added, Removed }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class EventAttribute : Attribute
    {
        public readonly EventTarget eventTarget;
        public readonly EventType eventType;
        public readonly int priority;

        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0)
        {
            this.eventTarget = eventTarget;
            this.eventType = eventType;
            this.priority = priority;
        }
    }

    public enum CleanupMode { RemoveComponent, DestroyEntity }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class CleanupAttribute : Attribute
    {
        public readonly CleanupMode cleanupMode;
        public CleanupAttribute(CleanupMode cleanupMode) { this.cleanupMode = cleanupMode; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class FlagPrefixAttribute : Attribute
    {
        public readonly string prefix;
        public FlagPrefixAttribute(string prefix) { this.prefix = prefix; }
    }
}
