/*
 * Flag set on a new entity when a fleeing NPC is cornered.
 */
using Entitas;
using static Entitas.CodeGeneration.Attributes.CustomContextAttribute;

namespace Zalvevex.NPC
{
    [Core]
    public class PickupDroppingNPCCatched : IComponent
    {
    }
}
