/*
 * Turns a pending game over into a revive offer. When a timed entity is set to change the game
 * state to GameOver and the player has gone far enough, its target becomes Revive. The timer
 * itself is untouched, so the same delay now leads into the revive flow.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Revive {
  public class StartReviveFlowSystem : ReactiveSystem<CoreEntity> {
    private Contexts _contexts;
    [Inject] private readonly GameStateService _gameStateService;
    [Inject] private readonly ReviveConfig _reviveConfig;

    public StartReviveFlowSystem(Contexts contexts) : base(contexts.core) {
      _contexts = contexts;
    }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) {
      return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Timer, CoreMatcher.DelayedGameStateChange));
    }

    protected override bool Filter(CoreEntity entity) {
      return entity.hasTimer && entity.hasDelayedGameStateChange &&
        entity.delayedGameStateChange.targetState == GameState.GameOver;
    }

    protected override void Execute(List<CoreEntity> entities) {
      foreach (var entity in entities) {
        if (IsReviveAvailable()) {
          // After the replacement the filter no longer matches, so the entity is not redirected
          // again.
          entity.ReplaceDelayedGameStateChange(GameState.Revive);
        }
      }
    }
    
    bool IsReviveAvailable () {
      var playerPosition = _contexts.core.playerEntity.position.value;
      // The sum of the x and z coordinates: at (3, 0, 40) it is 43, which clears a threshold of
      // 30.
      var distance = playerPosition.x + playerPosition.z;
      return distance > _reviveConfig.distanceTreshold;
    }
  }
}
