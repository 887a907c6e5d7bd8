// Working replacement for Entitas.Unity's EntityLink and GameObject.Link: the GameObject holds (and retains) its entity.
using UnityEngine;

namespace Entitas.Unity
{
    public class EntityLink : MonoBehaviour
    {
        public IEntity entity { get; private set; }
        public IContext context { get; private set; }

        public void Link(IEntity entity, IContext context)
        {
            if (this.entity != null)
            {
                throw new EntitasException("EntityLink is already linked to " + this.entity + "!", "Link it to one entity only.");
            }
            this.entity = entity;
            this.context = context;
            // There is no Unlink here, unlike Entitas, so this retain is never released through
            // the link.
            entity.Retain(this);
        }
    }

    public static class GameObjectExtension
    {
        public static EntityLink Link(this GameObject gameObject, IEntity entity, IContext context)
        {
            var link = gameObject.GetComponent<EntityLink>();
            if (link == null)
            {
                link = gameObject.AddComponent<EntityLink>();
            }
            link.Link(entity, context);
            return link;
        }
    }
}
