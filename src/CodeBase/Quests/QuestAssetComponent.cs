/*
 * Meta component linking a quest entity to its Quest asset.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestAssetComponent : IComponent
    {
        public Quest asset;
    }
}
