/*
 * Meta component holding an ITimeToNextQuestListener reference on an entity.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class TimeToNextQuestListenerComponent : IComponent
    {
        public ITimeToNextQuestListener listener;
    }
}
