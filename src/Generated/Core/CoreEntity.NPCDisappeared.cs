public partial class CoreEntity {

    /// <summary>
    /// Shared fallback instance for isNPCDisappeared, passed to AddComponent only when no pooled
    /// component is available.
    /// </summary>
    static readonly Zalvevex.NPC.NPCDisappearedComponent nPCDisappearedComponent = new Zalvevex.NPC.NPCDisappearedComponent();

    public bool isNPCDisappeared {
        get { return HasComponent(CoreComponentsLookup.NPCDisappeared); }
        set {
            // Guards against re-adding or re-removing: if the entity already matches value, the
            // setter returns without touching components.
            if (value != isNPCDisappeared) {
                var index = CoreComponentsLookup.NPCDisappeared;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : nPCDisappearedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
