/*
 * Makes spawn counts reset on biome changes. The condition records each key it has counted, and on
 * every biome change removes those keys from the shared meta count table.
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
        private readonly HashSet<ScriptableObject> _counted = new HashSet<ScriptableObject>();

        public override void Init()
        {
            base.Init();
            _counted.Clear();
            // Registers on a new meta entity so that OnBiomeChanged is called on each biome
            // change.
            _contexts.meta.CreateEntity().AddBiomeChangedListener(this);
        }

        public override void Spawned(ScriptableObject config, Vector3 position)
        {
            base.Spawned(config, position);
            // Keys by the spawned config when relatedGroup is Object, otherwise by this condition;
            // the HashSet keeps each key once.
            _counted.Add(relatedGroup == RelatedGroup.Object ? config : this);
        }

        public void OnBiomeChanged(Biome biome)
        {
            foreach (var counted in _counted)
                _contexts.meta.countSpawnCondition.values.Remove(counted);
            _counted.Clear();
        }
    }
}
