/*
 * Milestone trigger that fires its milestones whenever an enemy is focused, by registering itself
 * as a listener on a new core entity.
 */
using UnityEngine;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Enemy Focused Trigger")]
    public class EnemyTrigger : MilestoneTrigger, Combat.IEnemyFocusedListener
    {
        public void EnemyFocused()
        {
            TriggerMilestones();
        }
        
        public override void Init(Contexts contexts, System.Action milestoneCallback)
        {
            base.Init(contexts, milestoneCallback);

            // Each Init call creates another listener entity.
            var entity = contexts.core.CreateEntity();
            entity.AddEnemyFocusedListener(this);
        }
    }
}
