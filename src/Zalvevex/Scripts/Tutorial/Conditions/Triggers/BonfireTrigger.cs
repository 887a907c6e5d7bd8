/*
 * Milestone trigger that fires when the chosen biome is unlocked, by registering itself as an
 * unlocked-biome listener on a new meta entity; other biomes are ignored.
 */
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Bonfire Trigger")]
    public class BonfireTrigger : MilestoneTrigger, IUnlockedBiomeListener
    {
        public Biome TriggerOnBonfireUnlocked;
        
        public override void Init(Contexts contexts, System.Action milestoneCallback)
        {
            base.Init(contexts, milestoneCallback);

            // Each Init call creates another listener entity.
            var entity = contexts.meta.CreateEntity();
            entity.AddUnlockedBiomeListener(this);
        }
        
        public void OnBiomeUnlocked(Biome biome)
        {
            if (biome == TriggerOnBonfireUnlocked)
            {
                TriggerMilestones();
            }
        }
    }
}
