/*
 * Unique meta index of the next starting quest to hand out.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quests
{
    [Meta][Unique]
    public class StartingQuestsProgressComponent : IComponent
    {
        public int value;
    }
}
