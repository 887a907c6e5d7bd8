public partial class CoreEntity {

    /// <summary>
    /// The component's single field is speed, not value, so read it as facingVelocity.speed.
    /// </summary>
    public Zalvevex.Movement.FacingVelocityComponent facingVelocity { get { return (Zalvevex.Movement.FacingVelocityComponent)GetComponent(CoreComponentsLookup.FacingVelocity); } }
    public bool hasFacingVelocity { get { return HasComponent(CoreComponentsLookup.FacingVelocity); } }

    /// <summary>
    /// newSpeed is copied as is; a zero or negative float is stored without checks.
    /// </summary>
    public void AddFacingVelocity(float newSpeed) {
        var index = CoreComponentsLookup.FacingVelocity;
        var component = CreateComponent<Zalvevex.Movement.FacingVelocityComponent>(index);
        component.speed = newSpeed;
        AddComponent(index, component);
    }

    public void ReplaceFacingVelocity(float newSpeed) {
        var index = CoreComponentsLookup.FacingVelocity;
        var component = CreateComponent<Zalvevex.Movement.FacingVelocityComponent>(index);
        component.speed = newSpeed;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// After removal hasFacingVelocity turns false, and the facingVelocity getter should not be
    /// used until one is added again.
    /// </summary>
    public void RemoveFacingVelocity() {
        RemoveComponent(CoreComponentsLookup.FacingVelocity);
    }
}
