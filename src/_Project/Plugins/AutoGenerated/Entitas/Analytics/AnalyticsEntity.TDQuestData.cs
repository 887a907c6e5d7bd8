/*
 * Gives typed access on analytics entities to the TDQuestData component: two integer quest totals
 * and the list of completed quest names. Add and Replace fill every field of a pooled component
 * before attaching it. The tDQuestData getter casts the stored component back by index.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {

    public Zalvevex.Analytics.TreasureData.TDQuestDataComponent tDQuestData { get { return (Zalvevex.Analytics.TreasureData.TDQuestDataComponent)GetComponent(AnalyticsComponentsLookup.TDQuestData); } }
    public bool hasTDQuestData { get { return HasComponent(AnalyticsComponentsLookup.TDQuestData); } }

    public void AddTDQuestData(int newQuestSc, int newQuestXp, System.Collections.Generic.List<string> newQuestsCompleted) {
        var index = AnalyticsComponentsLookup.TDQuestData;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDQuestDataComponent>(index);
        component.questSc = newQuestSc;
        component.questXp = newQuestXp;
        // The list is kept by reference, not copied, so caller and component share it. Adding to
        // it later changes the stored data without any replace event.
        component.questsCompleted = newQuestsCompleted;
        AddComponent(index, component);
    }

    public void ReplaceTDQuestData(int newQuestSc, int newQuestXp, System.Collections.Generic.List<string> newQuestsCompleted) {
        var index = AnalyticsComponentsLookup.TDQuestData;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDQuestDataComponent>(index);
        component.questSc = newQuestSc;
        component.questXp = newQuestXp;
        component.questsCompleted = newQuestsCompleted;
        ReplaceComponent(index, component);
    }

    public void RemoveTDQuestData() {
        RemoveComponent(AnalyticsComponentsLookup.TDQuestData);
    }
}
