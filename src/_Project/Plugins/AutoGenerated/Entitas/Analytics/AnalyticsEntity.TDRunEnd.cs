/*
 * Exposes the field-less TDRunEnd marker on analytics entities as a boolean, backed by one shared
 * instance.
 */
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {
    static readonly Zalvevex.Analytics.TreasureData.TDRunEndComponent tDRunEndComponent = new Zalvevex.Analytics.TreasureData.TDRunEndComponent();

    public bool isTDRunEnd {
        get { return HasComponent(AnalyticsComponentsLookup.TDRunEnd); }
        set {
            // Only real changes act, so setting true twice, or false on an unmarked entity, does
            // nothing instead of failing in Entitas.
            if (value != isTDRunEnd) {
                var index = AnalyticsComponentsLookup.TDRunEnd;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tDRunEndComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
