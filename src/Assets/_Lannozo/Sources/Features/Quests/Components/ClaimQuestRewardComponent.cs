/*
 * Meta-context flag component with no data, generated with the flag prefix.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quests
{
    [Meta, UniquePrefix("flag")]
    public class ClaimQuestRewardComponent : IComponent
    {
    }
}
