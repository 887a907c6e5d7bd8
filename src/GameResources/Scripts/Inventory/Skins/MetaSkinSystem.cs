/*
 * Feature that orders the skin systems. Unlocked skins load before the saved current skin is
 * checked against them, and equip requests are saved and logged before ChangeSkinSystem flags them
 * for destruction.
 */
using Zalvevex.Analytics;
using Entitas;

namespace Zalvevex.Inventory.Skins
{
    public class MetaSkinSystem : InjectableFeature
    {
        public MetaSkinSystem(Contexts contexts) : base("Meta Skin System")
        {
            Add(new InitUnlockedSkinsSystem(contexts));
            Add(new InitCurrentSkinSystem(contexts));
            Add(new SaveCurrentSkinSystem(contexts));
            Add(new AnalyticsLogChangeSkinSystem(contexts));
            Add(new ChangeSkinSystem(contexts));
            Add(new AnalyticsLogUnlockSkinSystem(contexts));
            Add(new UnlockSkinSystem(contexts));
            Add(new NotifySkinUnlockedListenersSystem(contexts));
            Add(new SaveUnlockedSkinSystem(contexts));
        }
    }
}
