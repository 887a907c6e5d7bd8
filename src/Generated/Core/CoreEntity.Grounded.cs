public partial class CoreEntity {

    /// <summary>
    /// Every entity that gets the flag while the pool is empty shares this one object; the setter
    /// writes no fields to it, so sharing works.
    /// </summary>
    static readonly Zalvevex.Combat.GroundedComponent groundedComponent = new Zalvevex.Combat.GroundedComponent();

    public bool isGrounded {
        get { return HasComponent(CoreComponentsLookup.Grounded); }
        set {
            // Skips all work when the flag already matches, so setting true twice never calls
            // AddComponent on a filled slot.
            if (value != isGrounded) {
                var index = CoreComponentsLookup.Grounded;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : groundedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
