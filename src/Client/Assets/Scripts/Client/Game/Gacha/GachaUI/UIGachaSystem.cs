/*
 * Bundles the gacha UI systems: reward views, readiness views, main-menu initialization and
 * show-window notifications.
 */
using Zalvevex.Gacha.Ui;

namespace Zalvevex.Gacha {
public class GachaUISystem : InjectableFeature {
    public GachaUISystem(Contexts contexts) {
        Add(new UpdateRewardViewsSystem(contexts));
        Add(new UpdateGachaViewsSystem(contexts));
        Add(new InitGachaViewsSystem(contexts));
        Add(new NotifyShowGachaWindowListenersSystem(contexts));
    }
}
}
