/*
 * Core component storing a single integer counter value per entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Combat
{
    [Core]
    public class EnemiesKilledCountComponent : IComponent
    {
        public int value;
    }
}
