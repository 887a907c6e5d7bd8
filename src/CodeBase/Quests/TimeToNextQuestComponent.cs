/*
 * Unique float cooldown. GetQuestSystem allows a new quest when it is at or below zero.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quests
{
    [Meta][Unique]
    public class TimeToNextQuestComponent : IComponent
    {
        public float value;
    }
}
