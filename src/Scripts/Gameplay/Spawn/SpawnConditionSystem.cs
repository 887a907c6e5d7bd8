/*
 * On every entry into the GameOver state, each injected spawn condition has Init called, so the
 * spawn history it recorded in the finished run is cleared before the next run begins.
 */
using System.Collections.Generic;
using Zenject;

namespace Zalvevex.Board
{
    public class SpawnConditionSystem : InjectableFeature
    {
        public SpawnConditionSystem(Contexts contexts) : base("SpawnCondition")
        {
            Add(new ResetSpawnConditionSystem(contexts));
        }
    }

    public class ResetSpawnConditionSystem : EnterGameStateSystem
    {
        [Inject] private readonly List<SpawnCondition> conditions;
        public ResetSpawnConditionSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
        }

        protected override void OnEnter(GameState previous)
        {
            foreach (var condition in conditions)
            {
                condition.Init();
            }
        }
    }
}
