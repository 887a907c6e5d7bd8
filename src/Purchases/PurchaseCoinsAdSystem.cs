/*
 * Groups the timed coin systems into one feature, which runs them in the order they are added. The
 * coins-ad timer and the free-coins timer each pass through the same five stages: initialise the
 * next date, update the time left, flag availability, notify listeners, then save.
 */
using Entitas;
using Zenject;
using UnityEngine;


namespace Zalvevex.Purchases
{
    public class CoinsAdSystem : InjectableFeature
    {
        public CoinsAdSystem(Contexts contexts)
        {
            Add(new InitNextCoinsAdAvailableSystem(contexts));  //  meta
            Add(new InitNextFreeCoinsDateSystem(contexts));

            Add(new UpdateTimeLeftToCoinsAdSystem(contexts));  //  meta
            Add(new UpdateTimeLeftToFreeCoinsSystem(contexts));

            Add(new FlagCoinsAdAvailableSystem(contexts));  //  meta
            Add(new FlagFreeCoinsAvailableSystem(contexts));

            Add(new NotifyCoinsAdAvailableListenersSystem(contexts));
            Add(new NotifyFreeCoinsAvailableListenersSystem(contexts));

            Add(new SaveNextCoinsAdAvailableSystem(contexts));  //  meta
            Add(new SaveFreeCoinsAvailableDateSystem(contexts));
        }
    }
}
