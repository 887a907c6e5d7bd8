/*
 * Declares three unique meta-context components, each holding one int count: extra lives,
 * invincibility and level modifiers.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.Pickup
{
    [Meta, Unique]
    public class ExtraLifeCountComponent : IComponent
    {
        public int value;
    }

    [Meta, Unique]
    public class InvincibilityCountComponent : IComponent
    {
        public int value;
    }

    [Meta, Unique]
    public class LevelModifierCountComponent : IComponent
    {
        public int value;
    }
}
