/*
 * Base asset for spawn rules: Zenject injection stores the contexts and then calls Init, CanSpawn
 * decides whether a config may spawn at a position, and Spawned lets stateful subclasses record a
 * spawn.
 */
using UnityAtoms;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public abstract class SpawnCondition : ScriptableObject
    {
        protected Contexts _contexts;
        
        /// <summary>
        /// Init runs here, so subclasses may use _contexts in Init, but only after this asset has
        /// been injected.
        /// </summary>
        [Inject]
        public void Inject(Contexts contexts)
        {
            _contexts = contexts;
            Init();
        }

        public virtual void Init(){}

        public abstract bool CanSpawn(ScriptableObject config, Vector3 position);

        public virtual void Spawned(ScriptableObject config, Vector3 position){}
    }
}
