/*
 * Applies experience bonus requests, then clears the bonus when the game ends.
 */
using Zalvevex.Effect.ExpBonus;

namespace Zalvevex.Effect
{
    public class ExpBonusSystem : InjectableFeature
    {
        public ExpBonusSystem(Contexts contexts)
        {
            Add(new ConsumeExpBonusRequestSystem(contexts));
            Add(new ResetExpBonusSystem(contexts));
        }
    }
}
