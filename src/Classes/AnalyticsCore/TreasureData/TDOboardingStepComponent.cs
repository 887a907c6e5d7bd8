/*
 * Unique analytics component holding the current onboarding step's name, id, fail count and start
 * time.
 */
namespace Zalvevex.Analytics.TreasureData {
    using Entitas;
    using Entitas.CodeGeneration.Attributes;

    [Unique, Analytics]
    public class TDOboardingStepComponent : IComponent {
        public string name;
        public string id;
        public int failCount;
        public float timeStarted;
    }
}
