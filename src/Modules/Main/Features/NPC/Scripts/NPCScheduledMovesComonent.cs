/*
 * Counts how many more one-tile escape steps the NPC will take.
 */
using Entitas;
using static Entitas.CodeGeneration.Attributes.CustomContextAttribute;

namespace Zalvevex.NPC
{
    [Core]
    public class NPCScheduledMovesComonent : IComponent
    {
        public int count;
    }
}
