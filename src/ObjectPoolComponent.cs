/*
 * Game component pairing a pool id with a pool of IView objects.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
public sealed class ObjectPoolComponent : IComponent
{
    public string Id;
    public DesperateDevs.Utils.ObjectPool<IView> Value;
}
