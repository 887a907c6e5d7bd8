/*
 * Groups the currency systems in execution order. The multiplier and the stored balance are set up
 * at start. Then come the multiplier item effect, round coin counting, change events (analytics,
 * then the destroy flag), view refresh, listener notification and quest reward payouts.
 */
namespace Zalvevex.Inventory.Currency
{
    public class CurrencySystem : InjectableFeature
    {
        public CurrencySystem(Contexts contexts)
        {
            // Init
            Add(new InitCoinsMultiplierSystem(contexts));
            Add(new LoadCurrencyOnStartSystem(contexts));

            // Permanent items
            Add(new AddCoinsMultiplierItemEffect(contexts));

            // Currency Changes
            Add(new CountCoinsInRoundSystem(contexts));
            Add(new ChangeCurrencyAnalyticsSystem(contexts));
            Add(new ChangeCurrencySystem(contexts));

            // Updaters
            Add(new UpdateCurrencyViewSystem(contexts));
            Add(new NotifyCurrencyChangedListenersSystem(contexts));

            // Quest Rewards
            Add(new AddCurrencyForQuestSystem(contexts));
        }
    }
}
