// Working replacement for Entitas' CollectionExtension.SingleEntity, written from the game's calls.
using System.Collections.Generic;

namespace Entitas
{
    public static class CollectionExtension
    {
        public static TEntity SingleEntity<TEntity>(this ICollection<TEntity> collection) where TEntity : IEntity
        {
            // Throws a plain EntitasException, where Entitas throws SingleEntityException.
            if (collection.Count != 1)
            {
                throw new EntitasException("Expected exactly one entity in collection but found " + collection.Count + "!",
                    "Use collection.SingleEntity() only when you are sure that there is exactly one entity.");
            }
            foreach (var entity in collection)
            {
                return entity;
            }
            return default(TEntity);
        }
    }
}
