/*
 * Groups the immortality systems in run order: requests are consumed before damage is checked,
 * then the indicator is updated and the timer end handled.
 */
using Zalvevex.Effect.Immortality;

namespace Zalvevex.Effect
{
    public class ImmortalitySystem : InjectableFeature
    {
        public ImmortalitySystem(Contexts contexts)
        {
            Add(new ConsumeImmortalityRequestSystem(contexts));
            Add(new CheckImmortalitySystem(contexts));
            Add(new UpdateIndicatorViewSystem(contexts));
            Add(new ImmortalityTimerEndedSystem(contexts));
        }
    }
}
