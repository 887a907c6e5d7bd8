/*
 * When the revive state becomes Consumed, which ReviveWaitForUserInputSystem sets on the player's
 * click, the game state returns to Gameplay. ResumeGameSystem reacts to the same state change to
 * get the player moving.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Revive {
  public class ConsumeReviveSystem : ReactiveSystem<MetaEntity> {

    [Inject] readonly GameStateService _gameStateService;

    public ConsumeReviveSystem(Contexts contexts) : base(contexts.meta) { }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.ReviveState.Added()));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasReviveState && entity.reviveState.current == ReviveState.Consumed;
    }

    protected override void Execute(List<MetaEntity> entities) {
      _gameStateService.SetState(GameState.Gameplay);
    }
  }
}
