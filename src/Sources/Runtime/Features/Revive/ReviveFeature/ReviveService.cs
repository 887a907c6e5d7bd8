/*
 * Computes gold revive prices, which grow geometrically with each gold revive bought in the round.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Revive {
  public class ReviveService {

    [Inject] private readonly ReviveConfig _reviveConfig;
    [Inject] private readonly Contexts _contexts;

    public int GetRevivePrice(int reviveNumer) {
      // Base price times the multiplier raised to the revive index, then truncated. A base of 100
      // with a multiplier of 1.5 at index 2 gives 225.
      return (int)(_reviveConfig.price * Mathf.Pow(_reviveConfig.priceMultiplier, reviveNumer));
    }

    public int GetTotalRevivePrice() {
      int count = _contexts.meta.revivesForCurrencyCount.value;
      int totalCost = 0;
      for (int i = 0; i < count; i++) {
        // Three purchases with those values total 100 + 150 + 225 = 475.
        totalCost += GetRevivePrice(i);
      }
      return totalCost;
    }

    public int GetSCRevivesCount () {
      int count = _contexts.meta.revivesForCurrencyCount.value;
      return count;
    }
  }
}
