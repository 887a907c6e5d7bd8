/*
 * Request to add amount to the player's level.
 */
using Entitas;

namespace Zalvevex.Effect.VelocityModifier
{
    [Requests]
    public class LevelModifierRequestComponent : IComponent
    {
        public int amount;
    }
}
