/*
 * Meta-context Entitas component that holds an ILastTimeQuestsVisibleDateListener on an entity.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class LastTimeQuestsVisibleDateListenerComponent : IComponent
    {
        public ILastTimeQuestsVisibleDateListener listener;
    }
}
