public partial class CoreEntity {

    public Zalvevex.Effect.ExpBonus.ExpBonusComponent expBonus { get { return (Zalvevex.Effect.ExpBonus.ExpBonusComponent)GetComponent(CoreComponentsLookup.ExpBonus); } }
    /// <summary>
    /// True when the ExpBonus slot is filled; the float itself is read through expBonus.value.
    /// </summary>
    public bool hasExpBonus { get { return HasComponent(CoreComponentsLookup.ExpBonus); } }

    /// <summary>
    /// AddComponent expects an empty slot, so ReplaceExpBonus is the path for an entity that may
    /// already carry a bonus.
    /// </summary>
    public void AddExpBonus(float newValue) {
        var index = CoreComponentsLookup.ExpBonus;
        // CreateComponent may hand back a recycled instance, so value is always written before the
        // component is attached.
        var component = CreateComponent<Zalvevex.Effect.ExpBonus.ExpBonusComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceExpBonus(float newValue) {
        var index = CoreComponentsLookup.ExpBonus;
        var component = CreateComponent<Zalvevex.Effect.ExpBonus.ExpBonusComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveExpBonus() {
        RemoveComponent(CoreComponentsLookup.ExpBonus);
    }
}
