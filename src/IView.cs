using UnityEngine;

/// <summary>
/// A view object that shows one game entity. Views of other entities are placed under its
/// transform when it is their Parent.
/// </summary>
public interface IView
{
    Transform transform { get; }

    void Link(Contexts contexts, GameEntity entity);
}
