/*
 * Groups the extra life systems, executed in this order: consume requests, reset, check, then
 * notify listeners.
 */
using Zalvevex.Effect.ExtraLifes;

namespace Zalvevex.Effect
{
    public class ExtraLifesSystem : InjectableFeature
    {
        public ExtraLifesSystem(Contexts contexts)
        {
            Add(new ConsumeExtraLifesRequestSystem(contexts));
            Add(new ResetExtraLifesSystem(contexts));
            Add(new CheckExtraLifesSystem(contexts));
            Add(new NotifyExtraLifesChangeListenersSystem(contexts));
        }
    }
}
