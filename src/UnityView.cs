using Entitas.Unity;
using UnityEngine;

/// <summary>
/// Base view: links its GameObject to the entity and destroys the GameObject when the entity is
/// flagged Destroyed.
/// </summary>
public class UnityView : MonoBehaviour, IView, IGameDestroyedListener
{
    protected Contexts _contexts;
    protected GameEntity _linkedEntity;

    public virtual void Link(Contexts contexts, GameEntity entity)
    {
        _contexts = contexts;
        _linkedEntity = entity;
        // The link lets components on this object find the entity (UiScreen's back button).
        gameObject.Link(entity);
        _linkedEntity.AddGameDestroyedListener(this);
    }

    public virtual void OnDestroyed(GameEntity entity)
    {
        // The link retains the entity, so it is released before the entity is destroyed at cleanup.
        gameObject.Unlink();
        Destroy(gameObject);
    }
}
