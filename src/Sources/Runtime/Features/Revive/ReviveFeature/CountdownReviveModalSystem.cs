/*
 * Ticks the revive modal's countdown each frame while the modal is shown, and rejects the revive
 * once the countdown reaches zero.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Revive {
  public class CountdownReviveModalSystem : IExecuteSystem {
    private Contexts _contexts;

    public CountdownReviveModalSystem(Contexts contexts) {
      _contexts = contexts;
    }
    public void Execute() {
      // The countdown holds while an ad request is pending and in every other state, such as
      // CountdownPaused during the currency popup.
      if (_contexts.meta.reviveState.current != ReviveState.ModalDisplayed || _contexts.meta.isReviveForAdRequest) {
        return;
      }

      // Clamped at zero: with 0.1 s left and a 0.25 s frame the result is 0, not -0.15.
      float reviveTimeLeft = Mathf.Max(0, _contexts.meta.reviveCountdown.timeLeft - Time.deltaTime);
      _contexts.meta.ReplaceReviveCountdown(reviveTimeLeft);
      _contexts.ui.reviveModalView.view.Refresh();
      if (reviveTimeLeft <= 0) {
        _contexts.meta.ReplaceReviveState(ReviveState.Rejected);
      }
    }
  }
}
