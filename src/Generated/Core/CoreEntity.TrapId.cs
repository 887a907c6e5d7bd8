public partial class CoreEntity {

    /// <summary>
    /// Unchecked cast of the TrapId slot; read hasTrapId before using this getter.
    /// </summary>
    public Zalvevex.Traps.TrapIdComponent trapId { get { return (Zalvevex.Traps.TrapIdComponent)GetComponent(CoreComponentsLookup.TrapId); } }
    public bool hasTrapId { get { return HasComponent(CoreComponentsLookup.TrapId); } }

    public void AddTrapId(int newValue) {
        var index = CoreComponentsLookup.TrapId;
        var component = CreateComponent<Zalvevex.Traps.TrapIdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component holding the new id instead of editing the attached one, so
    /// ReplaceComponent swaps instances; unlike AddTrapId it also works when the entity has no id
    /// yet.
    /// </summary>
    public void ReplaceTrapId(int newValue) {
        var index = CoreComponentsLookup.TrapId;
        var component = CreateComponent<Zalvevex.Traps.TrapIdComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTrapId() {
        RemoveComponent(CoreComponentsLookup.TrapId);
    }
}
