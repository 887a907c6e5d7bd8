/*
 * While the bonfire flag on FirstRunService is unset, a pending delayed switch to GameOver or
 * Revive becomes a switch to PreGameplay. The round and the biome are reset first.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.FirstRun {
public class BlockGameOverSystem : ReactiveSystem<CoreEntity> {
    [Inject] private readonly FirstRunService _firstRunService;
    [Inject] private readonly BiomeService _biomeService;
    [Inject] private RoundService _roundService;

    public BlockGameOverSystem(Contexts contexts) : base(contexts.core) { }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) {
        return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Timer, CoreMatcher.DelayedGameStateChange));
    }

    protected override bool Filter(CoreEntity entity) {
        return entity.hasTimer && entity.hasDelayedGameStateChange &&
               (entity.delayedGameStateChange.targetState == GameState.GameOver ||
                entity.delayedGameStateChange.targetState == GameState.Revive);
    }

    protected override void Execute(List<CoreEntity> entities) {
        // Once BonfireVisitied is true, game over and revive go ahead untouched.
        if (_firstRunService.BonfireVisitied)
            return;

        _roundService.ResetRound();
        _biomeService.ResetBiome();

        // SingleEntity expects exactly one matching entity. That same entity is reused, so its
        // timer now drives the PreGameplay switch after a value of 1.
        var entity = entities.SingleEntity();
        entity.ReplaceDelayedGameStateChange(GameState.PreGameplay);
        entity.ReplaceTimer(1);
    }
}
}
