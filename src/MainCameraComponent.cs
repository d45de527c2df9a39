/*
 * Unique app component holding the MainCameraView that level and shape views use.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique]
public sealed class MainCameraComponent : IComponent
{
    public MainCameraView Value;
}
