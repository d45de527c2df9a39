/*
 * Single theme in the config context; Any-listeners hear each set or replacement.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Config, Unique, Event(EventTarget.Any)]
public sealed class ThemeConfigComponent : IComponent
{
    public IThemeConfig value;
}
