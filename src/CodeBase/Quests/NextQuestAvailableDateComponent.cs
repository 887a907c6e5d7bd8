/*
 * Unique meta component holding the date when the next quest becomes available.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System;

namespace Zalvevex.Quests
{
    [Meta][Unique]
    public class NextQuestAvailableDateComponent : IComponent
    {
        public DateTime value;
    }
}
