/*
 * While waiting for input after a confirmed revive, a press of the primary mouse button marks the
 * revive Consumed, which resumes gameplay.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Revive {
  public class ReviveWaitForUserInputSystem : IExecuteSystem {
    private Contexts _contexts;

    public ReviveWaitForUserInputSystem(Contexts contexts) {
      _contexts = contexts;
    }

    public void Execute() {
      if (_contexts.meta.reviveState.current != ReviveState.WaitingForInput) {
        return;
      }

      if (Input.GetMouseButtonDown(0)) {
        _contexts.meta.ReplaceReviveState(ReviveState.Consumed);
      }
    }
  }
}
