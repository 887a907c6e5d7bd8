/*
 * Bundles four combat UI reactive systems into one feature, which executes them in the order they
 * are added here.
 */
namespace Zalvevex.Combat
{
    public class CombatUISystem : InjectableFeature
    {
        public CombatUISystem(Contexts contexts)
        {
            Add(new AddOrUpdateLevelViewSystem(contexts));
            Add(new DisableLevelViewOnEnemyKilledSystem(contexts));
            Add(new RemoveLevelViewSystem(contexts));
            Add(new NeutralizeDamageSystem(contexts));
        }
    }
}
