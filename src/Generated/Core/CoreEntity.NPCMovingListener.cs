public partial class CoreEntity {

    /// <summary>
    /// Keeps one INPCMovingListener in listener; read it only after hasNPCMovingListener returns
    /// true.
    /// </summary>
    public Zalvevex.NPC.NPCMovingListenerComponent nPCMovingListener { get { return (Zalvevex.NPC.NPCMovingListenerComponent)GetComponent(CoreComponentsLookup.NPCMovingListener); } }
    public bool hasNPCMovingListener { get { return HasComponent(CoreComponentsLookup.NPCMovingListener); } }

    /// <summary>
    /// The component comes from CreateComponent, possibly reused, and its listener field is
    /// overwritten before attachment so no stale reference remains.
    /// </summary>
    public void AddNPCMovingListener(Zalvevex.NPC.INPCMovingListener newListener) {
        var index = CoreComponentsLookup.NPCMovingListener;
        var component = CreateComponent<Zalvevex.NPC.NPCMovingListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the listener in one step; callers need not remove the old one first.
    /// </summary>
    public void ReplaceNPCMovingListener(Zalvevex.NPC.INPCMovingListener newListener) {
        var index = CoreComponentsLookup.NPCMovingListener;
        var component = CreateComponent<Zalvevex.NPC.NPCMovingListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveNPCMovingListener() {
        RemoveComponent(CoreComponentsLookup.NPCMovingListener);
    }
}
