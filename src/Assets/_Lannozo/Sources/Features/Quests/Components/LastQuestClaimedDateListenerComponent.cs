/*
 * Meta-context component holding an ILastQuestClaimedDateListener reference.
 */
using Entitas;
using Interface;

namespace Zalvevex.Quests
{
    [Meta]
    public class LastQuestClaimedDateListenerComponent : IComponent
    {
        public ILastQuestClaimedDateListener listener;
    }
}
