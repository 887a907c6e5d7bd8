/*
 * Unique analytics component holding quest soft currency and experience amounts plus a list of
 * strings for completed quests.
 */
namespace Zalvevex.Analytics.TreasureData {
    using System.Collections.Generic;
    using Entitas;
    using Entitas.CodeGeneration.Attributes;

    [Unique, Analytics]
    public class TDQuestDataComponent : IComponent {
        public int questSc;
        public int questXp;
        public List<string> questsCompleted;
    }
}
