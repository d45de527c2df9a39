/*
 * Input request to load the level at index Value. IsRestart keeps the color order and any unlocked
 * hint.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Input, Event(EventTarget.Any) ]
public class StartLevelComponent : IComponent
{
    public int Value;
    public bool IsRestart;
}
