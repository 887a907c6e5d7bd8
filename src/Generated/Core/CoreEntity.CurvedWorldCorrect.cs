public partial class CoreEntity {

    /// <summary>
    /// Stateless flag, so one static instance can be shared across entities when pooling yields
    /// nothing.
    /// </summary>
    static readonly Zalvevex.Actor.CurvedWorldCorrectComponent curvedWorldCorrectComponent = new Zalvevex.Actor.CurvedWorldCorrectComponent();

    /// <summary>
    /// Named with "flag" rather than "is", unlike the other flags here; setting it to its current
    /// value changes nothing.
    /// </summary>
    public bool flagCurvedWorldCorrect {
        get { return HasComponent(CoreComponentsLookup.CurvedWorldCorrect); }
        set {
            if (value != flagCurvedWorldCorrect) {
                var index = CoreComponentsLookup.CurvedWorldCorrect;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : curvedWorldCorrectComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
