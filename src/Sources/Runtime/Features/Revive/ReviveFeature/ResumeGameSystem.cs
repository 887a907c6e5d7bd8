/*
 * When the revive is consumed, brings the player back by removing Killed and setting a movement
 * destination one unit ahead along the facing target. ConsumeReviveSystem switches to Gameplay on
 * the same state change.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Revive {
  public class ResumeGameSystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;

    [Inject] private readonly BoardConfig _boardConfig;
    [Inject] private readonly TilePositionIndex _tileIndex;
    [Inject] private readonly BoardService _tileService;

    public ResumeGameSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.ReviveState);
    }

    protected override bool Filter(MetaEntity entity) {
      return _contexts.meta.hasReviveState && _contexts.meta.reviveState.current == ReviveState.Consumed;
    }

    protected override void Execute(List<MetaEntity> entities) {
      // The player must still carry Killed here, since Entitas throws when asked to remove a
      // missing component.
      _contexts.core.playerEntity.RemoveKilled();
      // Normalizing the facing target gives exactly one unit: position (2, 0, 5) with rotation
      // target (0, 0, 3) yields (2, 0, 6).
      _contexts.core.playerEntity.ReplaceMovementDestination(_contexts.core.playerEntity.position.value +
                                                             _contexts.core.playerEntity.rotationTarget.value
                                                               .normalized);
    }
  }
}
