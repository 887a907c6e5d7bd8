public partial class CoreEntity {

    /// <summary>
    /// Holds one INPCDisappearedListener in its listener field, so an entity can carry only one at
    /// a time.
    /// </summary>
    public Zalvevex.NPC.NPCDisappearedListenerComponent nPCDisappearedListener { get { return (Zalvevex.NPC.NPCDisappearedListenerComponent)GetComponent(CoreComponentsLookup.NPCDisappearedListener); } }
    public bool hasNPCDisappearedListener { get { return HasComponent(CoreComponentsLookup.NPCDisappearedListener); } }

    /// <summary>
    /// Attaches the listener reference unchecked, so a null newListener is stored as is and callers
    /// of listener must allow for it.
    /// </summary>
    public void AddNPCDisappearedListener(Zalvevex.NPC.INPCDisappearedListener newListener) {
        var index = CoreComponentsLookup.NPCDisappearedListener;
        var component = CreateComponent<Zalvevex.NPC.NPCDisappearedListenerComponent>(index);
        component.listener = newListener;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing swaps the single stored listener, so the previous listener is no longer reachable
    /// through this entity.
    /// </summary>
    public void ReplaceNPCDisappearedListener(Zalvevex.NPC.INPCDisappearedListener newListener) {
        var index = CoreComponentsLookup.NPCDisappearedListener;
        var component = CreateComponent<Zalvevex.NPC.NPCDisappearedListenerComponent>(index);
        component.listener = newListener;
        ReplaceComponent(index, component);
    }

    public void RemoveNPCDisappearedListener() {
        RemoveComponent(CoreComponentsLookup.NPCDisappearedListener);
    }
}
