public partial class CoreEntity {

    /// <summary>
    /// Fallback instance shared by every entity that sets isPlayer while the component pool is
    /// empty, so the same object can sit on several entities.
    /// </summary>
    static readonly Zalvevex.PlayerComponent playerComponent = new Zalvevex.PlayerComponent();

    public bool isPlayer {
        get { return HasComponent(CoreComponentsLookup.Player); }
        set {
            if (value != isPlayer) {
                var index = CoreComponentsLookup.Player;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : playerComponent;

                    // This line is reached only when isPlayer was false, so the slot is empty at
                    // this point.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
