/*
 * Handles a gold revive request. If revivePrice is affordable, the gold is spent and a one-off
 * entity carrying the price is created for analytics. The revive is then confirmed and the round's
 * purchase count rises, which raises the next price. Otherwise the state becomes CountdownPaused
 * and a top-up popup is shown. Its callbacks buy the revive, resume the countdown or reject it.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Revive {
  public class HandleReviveForCurrencySystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;
    [Inject] private readonly CurrencyService _currencyService;
    [Inject] private readonly InAppPopupService _inappPopup;

    public HandleReviveForCurrencySystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.ReviveForCurrencyRequest.Added()));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.isReviveForCurrencyRequest;
    }

    protected override void Execute(List<MetaEntity> entities) {
      bool isAffordable =
          _currencyService.IsAffordable(_contexts.meta.revivePrice.value);
      if (isAffordable) {
        BuyRevive();

      }
      else {
        DisplayNoCurrencyPopup();
      }

      // Cleared whatever the outcome.
      _contexts.meta.isReviveForCurrencyRequest = false;
    }

    private void BuyRevive() {
      _currencyService.SpendCurrency(_contexts.meta.revivePrice.value);
      var entity = _contexts.meta.CreateEntity();
      entity.AddUsedGoldRevive(_contexts.meta.revivePrice.value);
      ConfirmPurchase();
    }

    private void ConfirmPurchase() {
      _contexts.meta.ReplaceReviveState(ReviveState.Confirmed);
      IncrementPurchaseCount();
    }

    private void IncrementPurchaseCount() {
      int revivesCount = _contexts.meta.revivesForCurrencyCount.value;
      _contexts.meta.ReplaceRevivesForCurrencyCount(++revivesCount);
    }

    private void DisplayNoCurrencyPopup() {
      _contexts.meta.ReplaceReviveState(ReviveState.CountdownPaused);
      // The shortfall offered to the player: a price of 300 with 120 gold held gives 180. The
      // currency value is truncated to int first.
      int amount = _contexts.meta.revivePrice.value - (int)_contexts.meta.currency.value;
      _inappPopup.DisplayHC(amount, BuyRevive, RestartCountdown, OfferRejected);
    }

    /// <summary>
    /// Going back to ModalDisplayed also makes HandleReviveModalDisplayedSystem reset the countdown
    /// to its full duration.
    /// </summary>
    private void RestartCountdown() {
      _contexts.meta.ReplaceReviveState(ReviveState.ModalDisplayed);
    }

    private void OfferRejected() {
      _contexts.meta.ReplaceReviveState(ReviveState.Rejected);
      _contexts.meta.isReviveForCurrencyRequest = false;
    }
  }
}
