/*
 * Unique analytics component holding one string, on at most one entity.
 */
namespace Zalvevex.Analytics.TreasureData {
    using Entitas;
    using Entitas.CodeGeneration.Attributes;

    [Unique, Analytics]
    public class ScreenOnPurchaseComponent : IComponent {
        public string value;
    }
}
