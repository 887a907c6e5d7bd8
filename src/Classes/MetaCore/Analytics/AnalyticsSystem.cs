/*
 * Feature named "Analytics Service" that runs TreasureDataSystem on the shared contexts.
 */
namespace Zalvevex {
    using Analytics.TreasureData;

    public class AnalyticsSystem : InjectableFeature {
        public AnalyticsSystem(Contexts contexts) : base("Analytics Service") {
            Add(new TreasureDataSystem(contexts));
        }
    }
}
