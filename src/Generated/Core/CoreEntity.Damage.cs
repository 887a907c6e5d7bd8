public partial class CoreEntity {

    /// <summary>
    /// Pairs a source entity with a target entity; read it only when hasDamage is true.
    /// </summary>
    public Zalvevex.Combat.DamageComponent damage { get { return (Zalvevex.Combat.DamageComponent)GetComponent(CoreComponentsLookup.Damage); } }
    public bool hasDamage { get { return HasComponent(CoreComponentsLookup.Damage); } }

    /// <summary>
    /// Both arguments are untyped Entitas entities, so an entity from any context can be passed;
    /// adding a second Damage to the same entity raises an Entitas error.
    /// </summary>
    public void AddDamage(Entitas.IEntity newSource, Entitas.IEntity newTarget) {
        var index = CoreComponentsLookup.Damage;
        var component = CreateComponent<Zalvevex.Combat.DamageComponent>(index);
        component.source = newSource;
        component.target = newTarget;
        AddComponent(index, component);
    }

    public void ReplaceDamage(Entitas.IEntity newSource, Entitas.IEntity newTarget) {
        var index = CoreComponentsLookup.Damage;
        var component = CreateComponent<Zalvevex.Combat.DamageComponent>(index);
        component.source = newSource;
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveDamage() {
        RemoveComponent(CoreComponentsLookup.Damage);
    }
}
