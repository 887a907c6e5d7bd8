public partial class CoreEntity {

    /// <summary>
    /// Holds an int in count; nothing here keeps it non-negative or within any upper bound.
    /// </summary>
    public Zalvevex.NPC.NPCScheduledMovesComonent nPCScheduledMovesComonent { get { return (Zalvevex.NPC.NPCScheduledMovesComonent)GetComponent(CoreComponentsLookup.NPCScheduledMovesComonent); } }
    public bool hasNPCScheduledMovesComonent { get { return HasComponent(CoreComponentsLookup.NPCScheduledMovesComonent); } }

    /// <summary>
    /// Example: AddNPCScheduledMovesComonent(3) stores count 3; a later
    /// ReplaceNPCScheduledMovesComonent(2) swaps in a component with count 2.
    /// </summary>
    public void AddNPCScheduledMovesComonent(int newCount) {
        var index = CoreComponentsLookup.NPCScheduledMovesComonent;
        var component = CreateComponent<Zalvevex.NPC.NPCScheduledMovesComonent>(index);
        component.count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Pass the new count here instead of editing count directly, since a direct edit skips
    /// ReplaceComponent and its event.
    /// </summary>
    public void ReplaceNPCScheduledMovesComonent(int newCount) {
        var index = CoreComponentsLookup.NPCScheduledMovesComonent;
        var component = CreateComponent<Zalvevex.NPC.NPCScheduledMovesComonent>(index);
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveNPCScheduledMovesComonent() {
        RemoveComponent(CoreComponentsLookup.NPCScheduledMovesComonent);
    }
}
