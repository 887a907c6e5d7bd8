/*
 * Feature that adds the rate-us systems in order: remote settings first, then restoring both
 * stored values, then the reactive systems that save changes back.
 */
using Entitas;

namespace Zalvevex.RateUs
{
    public class RateUsSystem : InjectableFeature
    {
        public RateUsSystem(Contexts contexts)
        {
            Add(new RemoteSettingsSystem(contexts));
            Add(new InitHasRatedUsSystem(contexts));
            Add(new InitLastRateUsShownDateSystem(contexts));

            Add(new SaveHasRatedUsSystem(contexts));
            Add(new SaveLastRateUsShownDateSystem(contexts));
        }
    }
}
