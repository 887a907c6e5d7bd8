/*
 * Unique meta-context component: at most one entity holds this DateTime.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quests
{
    [Meta, Unique]
    public class LastQuestClaimedDateComponent : IComponent
    {
        public DateTime value;
    }
}
