/*
 * Unique core component holding one integer, so at most one entity carries it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Combat
{
    [Core]
    [Unique]
    public class DefeatableEnemiesSpawnedComponent : IComponent
    {
        public int number;
    }
}
