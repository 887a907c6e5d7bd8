/*
 * Experience state in the meta context. It holds a unique total kept as SecureInt, a unique
 * changed event with the old and new totals, listener entities, and a unique multiplier.
 * ExperienceService turns the multiplier into a bonus by subtracting 1. KillExperienceGained is a
 * core flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;

namespace Zalvevex.Experience
{
    [Meta, Unique]
    public class ExperienceChangedComponent : IComponent
    {
        public int oldValue;
        public int newValue;
    }

    [Meta, Unique]
    public class ExperienceComponent : IComponent
    {
        public SecureInt value;
    }

    [Meta]
    public class ExperienceListenerComponent : IComponent
    {
        public IExperienceListener listener;
    }

    [Meta, Unique]
    public class ExperienceMultiplierComponent : IComponent
    {
        public float value;
    }

    [Core]
    public class KillExperienceGainedComponent : IComponent
    {
    }
}
