/*
 * Links an NPC entity to the config asset that defines its behaviour.
 */
using Entitas;
using static Entitas.CodeGeneration.Attributes.CustomContextAttribute;

namespace Zalvevex.NPC
{
    [Core]
    public class PickupDroppingNPCComponent : IComponent
    {
        public PickupDroppingNPC config;
    }
}
