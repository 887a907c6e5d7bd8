/*
 * Seeds the revive state and the per-round flags and counters at startup. Systems that read these
 * unique components every frame, or increment them, rely on them being present.
 */
using Entitas;

namespace Zalvevex.Revive {
  public class InitReviveSystem : IInitializeSystem {
    private Contexts _contexts;

    public InitReviveSystem(Contexts contexts) {
      _contexts = contexts;
    }

    public void Initialize() {
      _contexts.meta.ReplaceReviveState(ReviveState.None);

      _contexts.meta.ReplaceUsedAdRevive(false);
      _contexts.meta.ReplaceUsedFreeRevive(false);

      _contexts.meta.ReplaceRevivesForCurrencyCount(0);
      _contexts.meta.ReplaceRevivesForAdCount(0);
      _contexts.meta.ReplaceRevivesCount(0);
    }
  }
}
