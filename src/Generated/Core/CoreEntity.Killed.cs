public partial class CoreEntity {

    /// <summary>
    /// Carries one DamageType in damageType; read it only once hasKilled is true, as the getter
    /// just casts what GetComponent returns.
    /// </summary>
    public Zalvevex.Combat.KilledComponent killed { get { return (Zalvevex.Combat.KilledComponent)GetComponent(CoreComponentsLookup.Killed); } }
    public bool hasKilled { get { return HasComponent(CoreComponentsLookup.Killed); } }

    public void AddKilled(Zalvevex.Combat.DamageType newDamageType) {
        var index = CoreComponentsLookup.Killed;
        var component = CreateComponent<Zalvevex.Combat.KilledComponent>(index);
        component.damageType = newDamageType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Lets a later kill record overwrite the earlier damage type, where AddKilled would refuse an
    /// entity that already has the component.
    /// </summary>
    public void ReplaceKilled(Zalvevex.Combat.DamageType newDamageType) {
        var index = CoreComponentsLookup.Killed;
        var component = CreateComponent<Zalvevex.Combat.KilledComponent>(index);
        component.damageType = newDamageType;
        ReplaceComponent(index, component);
    }

    public void RemoveKilled() {
        RemoveComponent(CoreComponentsLookup.Killed);
    }
}
