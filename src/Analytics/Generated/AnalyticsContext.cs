/*
 * Entity context for analytics data in the Entitas framework. ScreenOnPurchase, TDOboardingStep
 * and TDQuestData are each treated as unique: each is held by at most one entity, found through a
 * group lookup. Set creates that entity, Replace creates it or updates it in place, and Remove
 * destroys it. Component indices, names and types all come from AnalyticsComponentsLookup, so the
 * context and that table must agree.
 */
using System.Collections.Generic;
using Zalvevex.Analytics.TreasureData;
using Entitas;

public sealed class AnalyticsContext : Entitas.Context<AnalyticsEntity> {

    /// <summary>
    /// Sizes each entity's component slots to the lookup's total and starts creation indices at 0.
    /// The context info uses the lookup's name and type arrays, so index i stays paired with name
    /// i. Each new entity gets an UnsafeAERC reference counter.
    /// </summary>
    public AnalyticsContext()
        : base(
            AnalyticsComponentsLookup.TotalComponents,
            0,
            new ContextInfo(
                "Analytics",
                AnalyticsComponentsLookup.componentNames,
                AnalyticsComponentsLookup.componentTypes
            ),
            entity => new Entitas.UnsafeAERC()
        ) {
    }

    /// <summary>
    /// Yields null when no entity has the component. The value accessor below dereferences that
    /// result, so callers should check the has flag first.
    /// </summary>
    public AnalyticsEntity screenOnPurchaseEntity { get { return GetGroup(AnalyticsMatcher.ScreenOnPurchase).GetSingleEntity(); } }
    public Zalvevex.Analytics.TreasureData.ScreenOnPurchaseComponent screenOnPurchase { get { return screenOnPurchaseEntity.screenOnPurchase; } }
    public bool hasScreenOnPurchase { get { return screenOnPurchaseEntity != null; } }

    /// <summary>
    /// Throws instead of making a second entity, which keeps at most one entity per unique
    /// component.
    /// </summary>
    public AnalyticsEntity SetScreenOnPurchase(string newValue) {
        if (hasScreenOnPurchase) {
            throw new Entitas.EntitasException("Could not set ScreenOnPurchase!\n" + this + " already has an entity with Zalvevex.Analytics.TreasureData.ScreenOnPurchaseComponent!",
                "You should check if the context already has a screenOnPurchaseEntity before setting it or use context.ReplaceScreenOnPurchase().");
        }
        var entity = CreateEntity();
        entity.AddScreenOnPurchase(newValue);
        return entity;
    }

    /// <summary>
    /// The first call creates the entity through Set. Later calls change the component on that same
    /// entity, so repeated Replace calls never hit Set's exception. For example, calling
    /// ReplaceTDOboardingStep("a","1",0,0f) and then ReplaceTDOboardingStep("a","1",1,2f) leaves
    /// one entity whose fail count is 1.
    /// </summary>
    public void ReplaceScreenOnPurchase(string newValue) {
        var entity = screenOnPurchaseEntity;
        if (entity == null) {
            entity = SetScreenOnPurchase(newValue);
        } else {
            entity.ReplaceScreenOnPurchase(newValue);
        }
    }

    /// <summary>
    /// Destroys the entire holder entity, not just the component, so the entity must exist when
    /// this is called.
    /// </summary>
    public void RemoveScreenOnPurchase() {
        screenOnPurchaseEntity.Destroy();
    }

    public AnalyticsEntity tDOboardingStepEntity { get { return GetGroup(AnalyticsMatcher.TDOboardingStep).GetSingleEntity(); } }
    public Zalvevex.Analytics.TreasureData.TDOboardingStepComponent tDOboardingStep { get { return tDOboardingStepEntity.tDOboardingStep; } }
    public bool hasTDOboardingStep { get { return tDOboardingStepEntity != null; } }

    /// <summary>
    /// Same Set, Replace and Remove pattern as above, with four fields stored on one component.
    /// </summary>
    public AnalyticsEntity SetTDOboardingStep(string newName, string newId, int newFailCount, float newTimeStarted) {
        if (hasTDOboardingStep) {
            throw new Entitas.EntitasException("Could not set TDOboardingStep!\n" + this + " already has an entity with Zalvevex.Analytics.TreasureData.TDOboardingStepComponent!",
                "You should check if the context already has a tDOboardingStepEntity before setting it or use context.ReplaceTDOboardingStep().");
        }
        var entity = CreateEntity();
        entity.AddTDOboardingStep(newName, newId, newFailCount, newTimeStarted);
        return entity;
    }

    public void ReplaceTDOboardingStep(string newName, string newId, int newFailCount, float newTimeStarted) {
        var entity = tDOboardingStepEntity;
        if (entity == null) {
            entity = SetTDOboardingStep(newName, newId, newFailCount, newTimeStarted);
        } else {
            entity.ReplaceTDOboardingStep(newName, newId, newFailCount, newTimeStarted);
        }
    }

    public void RemoveTDOboardingStep() {
        tDOboardingStepEntity.Destroy();
    }

    public AnalyticsEntity tDQuestDataEntity { get { return GetGroup(AnalyticsMatcher.TDQuestData).GetSingleEntity(); } }
    public Zalvevex.Analytics.TreasureData.TDQuestDataComponent tDQuestData { get { return tDQuestDataEntity.tDQuestData; } }
    public bool hasTDQuestData { get { return tDQuestDataEntity != null; } }

    /// <summary>
    /// The list is handed to the component as passed in.
    /// </summary>
    public AnalyticsEntity SetTDQuestData(int newQuestSc, int newQuestXp, System.Collections.Generic.List<string> newQuestsCompleted) {
        if (hasTDQuestData) {
            throw new Entitas.EntitasException("Could not set TDQuestData!\n" + this + " already has an entity with Zalvevex.Analytics.TreasureData.TDQuestDataComponent!",
                "You should check if the context already has a tDQuestDataEntity before setting it or use context.ReplaceTDQuestData().");
        }
        var entity = CreateEntity();
        entity.AddTDQuestData(newQuestSc, newQuestXp, newQuestsCompleted);
        return entity;
    }

    public void ReplaceTDQuestData(int newQuestSc, int newQuestXp, System.Collections.Generic.List<string> newQuestsCompleted) {
        var entity = tDQuestDataEntity;
        if (entity == null) {
            entity = SetTDQuestData(newQuestSc, newQuestXp, newQuestsCompleted);
        } else {
            entity.ReplaceTDQuestData(newQuestSc, newQuestXp, newQuestsCompleted);
        }
    }

    public void RemoveTDQuestData() {
        tDQuestDataEntity.Destroy();
    }
}
