/*
 * Per-NPC integer, set to zero by PickupDroppingNPC.Create.
 */
using Entitas;
using static Entitas.CodeGeneration.Attributes.CustomContextAttribute;

namespace Zalvevex.NPC
{
    [Core]
    public class PickupDropRatioComponent : IComponent
    {
        public int value;
    }
}
