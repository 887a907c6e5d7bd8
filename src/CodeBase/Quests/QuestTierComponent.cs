/*
 * Meta component storing the questId of the tier a quest entity was created with.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestTierComponent : IComponent
    {
        public int value;
    }
}
