/*
 * Milestone trigger that fires when the game enters the chosen state, by registering itself as a
 * game-state listener on a new meta entity.
 */
using UnityEngine;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenuAttribute(menuName = "Tutorial/Game State Trigger")]
    public class GameStateTrigger : MilestoneTrigger, IGameStateListener
    {
        public GameState TriggerOnEnter;
        
        public override void Init(Contexts contexts, System.Action milestoneCallback)
        {
            base.Init(contexts, milestoneCallback);

            var entity = contexts.meta.CreateEntity();
            entity.AddGameStateListener(this);
        }

        public void StateChanged(GameState prev, GameState current)
        {
            // Only the new state is compared; the previous state is ignored.
            if (current == TriggerOnEnter)
            {
                TriggerMilestones();
            }
        }
    }
}
