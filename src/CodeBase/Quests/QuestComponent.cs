/*
 * Marks an entity as a quest. forced records whether its creation was forced.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestComponent : IComponent
    {
        public bool forced;
    }
}
