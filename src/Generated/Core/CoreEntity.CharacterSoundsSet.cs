public partial class CoreEntity {

    /// <summary>
    /// Typed view of the stored component; reading it is only valid after hasCharacterSoundsSet
    /// reports true.
    /// </summary>
    public Zalvevex.Sound.CharacterSoundsSetComponent characterSoundsSet { get { return (Zalvevex.Sound.CharacterSoundsSetComponent)GetComponent(CoreComponentsLookup.CharacterSoundsSet); } }
    public bool hasCharacterSoundsSet { get { return HasComponent(CoreComponentsLookup.CharacterSoundsSet); } }

    /// <summary>
    /// Adds a component that carries the given sound set; the entity must not already hold one,
    /// otherwise Entitas raises an error.
    /// </summary>
    public void AddCharacterSoundsSet(Zalvevex.Sound.CharacterSoundsSet newValue) {
        var index = CoreComponentsLookup.CharacterSoundsSet;
        var component = CreateComponent<Zalvevex.Sound.CharacterSoundsSetComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a newly created component that holds newValue, and adds it if the entity had none.
    /// </summary>
    public void ReplaceCharacterSoundsSet(Zalvevex.Sound.CharacterSoundsSet newValue) {
        var index = CoreComponentsLookup.CharacterSoundsSet;
        var component = CreateComponent<Zalvevex.Sound.CharacterSoundsSetComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCharacterSoundsSet() {
        RemoveComponent(CoreComponentsLookup.CharacterSoundsSet);
    }
}
