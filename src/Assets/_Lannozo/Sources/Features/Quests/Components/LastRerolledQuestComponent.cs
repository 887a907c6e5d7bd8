/*
 * Unique meta-context component holding a single Quest value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Interface;

namespace Zalvevex.Quests
{
    [Meta, Unique]
    public class LastRerolledQuestComponent : IComponent
    {
        public Quest value;
    }
}
