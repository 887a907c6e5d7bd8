public partial class CoreEntity {

    static readonly Zalvevex.Traps.TrapComponent trapComponent = new Zalvevex.Traps.TrapComponent();

    public bool isTrap {
        get { return HasComponent(CoreComponentsLookup.Trap); }
        set {
            // Acts only on a real change, so setting true twice, or false on an entity without the
            // flag, calls neither AddComponent nor RemoveComponent.
            if (value != isTrap) {
                var index = CoreComponentsLookup.Trap;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is reused when one exists, else the shared static one;
                    // this setter writes no field on it, so one instance serves every entity.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : trapComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
