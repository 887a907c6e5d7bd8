/*
 * Meta component holding a quest's current progress, which is compared against QuestGoal.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class ProgressComponent : IComponent
    {
        public int value;
    }
}
