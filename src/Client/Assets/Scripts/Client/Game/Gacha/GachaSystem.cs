/*
 * Bundles the gacha systems in this order: initial state, currency updates, drawing, then UI.
 */
namespace Zalvevex {
public class GachaSystem : InjectableFeature {
    public GachaSystem(Contexts contexts) {
        Add(new Gacha.SetInitialGachaStateSystem(contexts));
        Add(new Gacha.UpdateStateOnCurrencyChangedSystem(contexts));
        Add(new Gacha.DrawGachaSystem(contexts));
        Add(new Gacha.GachaUISystem(contexts));
    }
}
}
