/*
 * On entering the Revive game state, prices the next gold revive and schedules the state to become
 * ModalDisplayed after 1.5 seconds. It also sets which revive buttons the modal offers.
 */
using DG.Tweening;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Revive {
  public class ShowReviveModalSystem : EnterGameStateSystem {
    [Inject] private readonly ReviveConfig _reviveConfig;
    [Inject] readonly ReviveService _reviveService;

    public ShowReviveModalSystem(Contexts contexts) : base(contexts, GameState.Revive) {
      _contexts = contexts;
    }

    protected override void OnEnter(GameState previous) {
      // The round's gold revive count is the price index, so the first gold revive costs the base
      // price.
      int price = _reviveService.GetRevivePrice(_contexts.meta.revivesForCurrencyCount.value);
      _contexts.meta.ReplaceRevivePrice(price);
      
      var delayedEntity = _contexts.core.CreateEntity();
      delayedEntity.AddDelayedReviveStateChange(ReviveState.ModalDisplayed);
      delayedEntity.AddTimer(1.5f);

      RefreshView();
    }

    private void RefreshView() {
      ReviveModalView view = _contexts.ui.reviveModalView.view;
      // The free button replaces the gold one while a free revive is owned and unused. An ad
      // revive is offered only when no free revive applies, no gold revive was bought and no ad
      // revive was used this round.
      bool isFreeReviveActive = _contexts.meta.hasFreeRevive.value && !_contexts.meta.usedFreeRevive.value;

      view.SetFreeReviveButtonActive(isFreeReviveActive);
      view.SetCurrencyReviveButtonActive(!isFreeReviveActive);

      bool reviveForAdIsPossible = !_contexts.meta.usedAdRevive.value;
      view.SetReviveForAdPossible(!isFreeReviveActive && _contexts.meta.revivesForCurrencyCount.value == 0 &&
        reviveForAdIsPossible);

      _contexts.ui.reviveModalView.view.Init();
    }
  }
}
