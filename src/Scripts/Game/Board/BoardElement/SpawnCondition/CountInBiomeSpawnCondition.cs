/*
 * A count limit that starts over in each biome: besides the base setup, it registers itself as a
 * biome-changed listener and clears the shared count dictionary on every biome change.
 */
using System.Collections.Generic;
using UnityAtoms;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Spawn Condition/Count in Biome")]
    public class CountInBiomeSpawnCondition : CountSpawnCondition, IBiomeChangedListener
    {
        public override void Init()
        {
            base.Init();
            // Creates a meta entity carrying this listener so biome changes reach OnBiomeChanged.
            _contexts.meta.CreateEntity().AddBiomeChangedListener(this);
        }

        public void OnBiomeChanged(Biome biome)
        {
            _contexts.meta.ReplaceCountSpawnCondition(new Dictionary<ScriptableObject, int>());
        }
    }
}
