/*
 * Unique app-context component holding the selected language name, such as "German".
 */
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class LanguageComponent : Entitas.IComponent
{
    public string Value;
}
