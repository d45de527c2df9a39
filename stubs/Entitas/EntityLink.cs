// Stand-in for Entitas.Unity's EntityLink (ties a GameObject to an entity); not the real library.
using System;
using UnityEngine;

namespace Entitas.Unity
{
    public class EntityLink : MonoBehaviour
    {
        IEntity _entity;

        public IEntity entity => _entity;

        public void Link(IEntity entity)
        {
            if (_entity != null) throw new Exception("EntityLink is already linked to " + _entity + "!");
            _entity = entity;
            _entity.Retain(this);
        }

        public void Unlink()
        {
            if (_entity == null) throw new Exception("EntityLink is already unlinked!");
            _entity.Release(this);
            _entity = null;
        }
    }

    public static class GameObjectExtension
    {
        public static EntityLink Link(this GameObject gameObject, IEntity entity)
        {
            var link = gameObject.GetEntityLink();
            if (link == null) link = gameObject.AddComponent<EntityLink>();
            link.Link(entity);
            return link;
        }

        public static void Unlink(this GameObject gameObject) => gameObject.GetEntityLink().Unlink();

        public static EntityLink GetEntityLink(this GameObject gameObject) => gameObject.GetComponent<EntityLink>();
    }
}
