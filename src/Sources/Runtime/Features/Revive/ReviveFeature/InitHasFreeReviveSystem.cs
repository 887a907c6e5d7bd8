/*
 * At startup, marks the free revive as not owned. EnableFreeReviveSystem may set it later.
 */
using Entitas;

namespace Zalvevex.Revive {
  public class InitHasFreeReviveSystem : IInitializeSystem {
    readonly Contexts _contexts;

    public InitHasFreeReviveSystem(Contexts contexts) {
      _contexts = contexts;
    }

    public void Initialize() {
      _contexts.meta.ReplaceHasFreeRevive(false);
    }
  }
}
