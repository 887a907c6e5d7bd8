/*
 * Meta component holding the target that progress must reach.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestGoalComponent : IComponent
    {
        public int value;
    }
}
