/*
 * Per-NPC item count, seeded from the config's PickupsCount when the NPC is created.
 */
using Entitas;
using static Entitas.CodeGeneration.Attributes.CustomContextAttribute;

namespace Zalvevex.NPC
{
    [Core]
    public class PickupDroppingNPCItemCountComponent : IComponent
    {
        public int value;
    }

}
