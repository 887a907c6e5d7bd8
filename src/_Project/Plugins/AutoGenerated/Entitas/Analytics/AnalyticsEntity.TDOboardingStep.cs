/*
 * Gives typed access on analytics entities to the TDOboardingStep component, which records a
 * step's name, id, fail count and start time. Add attaches a freshly filled pooled component, and
 * Entitas makes it fail if one is already present. Replace swaps in a new component, so every
 * field must be passed again even to change one.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {

    public Zalvevex.Analytics.TreasureData.TDOboardingStepComponent tDOboardingStep { get { return (Zalvevex.Analytics.TreasureData.TDOboardingStepComponent)GetComponent(AnalyticsComponentsLookup.TDOboardingStep); } }
    public bool hasTDOboardingStep { get { return HasComponent(AnalyticsComponentsLookup.TDOboardingStep); } }

    public void AddTDOboardingStep(string newName, string newId, int newFailCount, float newTimeStarted) {
        var index = AnalyticsComponentsLookup.TDOboardingStep;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDOboardingStepComponent>(index);
        component.name = newName;
        component.id = newId;
        component.failCount = newFailCount;
        component.timeStarted = newTimeStarted;
        AddComponent(index, component);
    }

    /// <summary>
    /// To raise only failCount, pass the current values back, e.g. ReplaceTDOboardingStep(s.name,
    /// s.id, s.failCount + 1, s.timeStarted).
    /// </summary>
    public void ReplaceTDOboardingStep(string newName, string newId, int newFailCount, float newTimeStarted) {
        var index = AnalyticsComponentsLookup.TDOboardingStep;
        var component = CreateComponent<Zalvevex.Analytics.TreasureData.TDOboardingStepComponent>(index);
        component.name = newName;
        component.id = newId;
        component.failCount = newFailCount;
        component.timeStarted = newTimeStarted;
        ReplaceComponent(index, component);
    }

    public void RemoveTDOboardingStep() {
        RemoveComponent(AnalyticsComponentsLookup.TDOboardingStep);
    }
}
