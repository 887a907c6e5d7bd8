public partial class CoreEntity {

    /// <summary>
    /// Shared fallback object. Every entity that sets isRebuildBoard while the pool is empty
    /// receives this same instance.
    /// </summary>
    static readonly Zalvevex.Revive.RebuildBoardComponent rebuildBoardComponent = new Zalvevex.Revive.RebuildBoardComponent();

    public bool isRebuildBoard {
        get { return HasComponent(CoreComponentsLookup.RebuildBoard); }
        set {
            // Assigning the current value is a no-op, so repeated true or false settings cause no
            // extra add or remove.
            if (value != isRebuildBoard) {
                var index = CoreComponentsLookup.RebuildBoard;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rebuildBoardComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
