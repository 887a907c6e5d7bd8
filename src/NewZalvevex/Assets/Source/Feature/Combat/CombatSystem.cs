/*
 * Combines the core combat feature and the combat UI feature, running core first.
 */
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class CombatSystem : InjectableFeature
    {
        public CombatSystem(Contexts contexts)
        {
            Add(new Combat.CombatCoreSystem(contexts));
            Add(new Combat.CombatUISystem(contexts));
        }
    }
}
