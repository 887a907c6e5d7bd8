/*
 * Meta component holding an IQuestListener reference on an entity.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestListenerComponent : IComponent
    {
        public IQuestListener listener;
    }
}
