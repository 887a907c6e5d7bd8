/*
 * Analytics component with no fields, so its presence alone marks the entity.
 */
namespace Zalvevex.Analytics.TreasureData {
    using Entitas;

    [Analytics]
    public class TDRunEndComponent : IComponent {
    }
}
