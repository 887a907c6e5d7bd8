/*
 * Meta-context flag component with no data, generated with the flag prefix.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta, Entitas.CodeGeneration.Attributes.UniquePrefix("flag")]
    public class CompleteQuestComponent : IComponent
    {
    }
}
