/// <summary>
/// Manages an entity's damage type component, whose value is a Zalvevex.Combat.DamageType.
/// </summary>
public interface IDamageTypeEntity {

    Zalvevex.Combat.DamageTypeComponent damageType { get; }
    bool hasDamageType { get; }

    void AddDamageType(Zalvevex.Combat.DamageType newValue);
    void ReplaceDamageType(Zalvevex.Combat.DamageType newValue);
    void RemoveDamageType();
}
