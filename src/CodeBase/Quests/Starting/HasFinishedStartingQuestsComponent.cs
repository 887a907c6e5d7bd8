/*
 * Unique meta flag recording whether the sequence of starting quests is finished.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quests
{
    [Meta][Unique]
    public class HasFinishedStartingQuestsComponent : IComponent
    { 
        public bool value;
    }
}
