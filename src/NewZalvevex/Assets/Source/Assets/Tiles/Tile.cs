/*
 * Base tile asset: Create adds the prefab to a tile entity, and subclasses extend it after calling
 * base; IsSafe defaults to true.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    public abstract class Tile : ScriptableObject
    {
        public GameObject prefab;

        public GameObject GetPrefab()
        {
            return prefab;
        }

        public virtual void Create(TilesEntity entity)
        {
            // Uses Add, so the entity must not already have a Prefab; Entitas throws on adding a
            // component twice.
            entity.AddPrefab(GetPrefab());
        }

        public virtual bool IsSafe()
        {
            return true;
        }
    }
}
