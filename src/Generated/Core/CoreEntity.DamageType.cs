public partial class CoreEntity {

    /// <summary>
    /// Typed access to the entity's DamageType value holder; check hasDamageType first.
    /// </summary>
    public Zalvevex.Combat.DamageTypeComponent damageType { get { return (Zalvevex.Combat.DamageTypeComponent)GetComponent(CoreComponentsLookup.DamageType); } }
    public bool hasDamageType { get { return HasComponent(CoreComponentsLookup.DamageType); } }

    /// <summary>
    /// Attaches the damage type to an entity that has none; use ReplaceDamageType to change an
    /// existing type.
    /// </summary>
    public void AddDamageType(Zalvevex.Combat.DamageType newValue) {
        var index = CoreComponentsLookup.DamageType;
        var component = CreateComponent<Zalvevex.Combat.DamageTypeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDamageType(Zalvevex.Combat.DamageType newValue) {
        var index = CoreComponentsLookup.DamageType;
        var component = CreateComponent<Zalvevex.Combat.DamageTypeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Fails in Entitas when the entity has no DamageType.
    /// </summary>
    public void RemoveDamageType() {
        RemoveComponent(CoreComponentsLookup.DamageType);
    }
}
