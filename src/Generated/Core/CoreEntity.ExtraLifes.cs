public partial class CoreEntity {

    public Zalvevex.Effect.ExtraLifes.ExtraLifesComponent extraLifes { get { return (Zalvevex.Effect.ExtraLifes.ExtraLifesComponent)GetComponent(CoreComponentsLookup.ExtraLifes); } }
    public bool hasExtraLifes { get { return HasComponent(CoreComponentsLookup.ExtraLifes); } }

    /// <summary>
    /// Stores newAmount as given: nothing here clamps it, so a zero or negative count reaches the
    /// component unchanged.
    /// </summary>
    public void AddExtraLifes(int newAmount) {
        var index = CoreComponentsLookup.ExtraLifes;
        var component = CreateComponent<Zalvevex.Effect.ExtraLifes.ExtraLifesComponent>(index);
        component.amount = newAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Prefer this to editing extraLifes.amount directly: a direct field write raises no entity
    /// event, while ReplaceComponent does.
    /// </summary>
    public void ReplaceExtraLifes(int newAmount) {
        var index = CoreComponentsLookup.ExtraLifes;
        var component = CreateComponent<Zalvevex.Effect.ExtraLifes.ExtraLifesComponent>(index);
        component.amount = newAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveExtraLifes() {
        RemoveComponent(CoreComponentsLookup.ExtraLifes);
    }
}
