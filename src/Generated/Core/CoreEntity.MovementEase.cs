public partial class CoreEntity {

    /// <summary>
    /// Keeps a DG.Tweening.Ease value, the easing enum of the DOTween library, in value.
    /// </summary>
    public Zalvevex.Movement.MovementEaseComponent movementEase { get { return (Zalvevex.Movement.MovementEaseComponent)GetComponent(CoreComponentsLookup.MovementEase); } }
    public bool hasMovementEase { get { return HasComponent(CoreComponentsLookup.MovementEase); } }

    /// <summary>
    /// The ease is stored as given; this method does not check it against any particular Ease
    /// member.
    /// </summary>
    public void AddMovementEase(DG.Tweening.Ease newValue) {
        var index = CoreComponentsLookup.MovementEase;
        var component = CreateComponent<Zalvevex.Movement.MovementEaseComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the ease through ReplaceComponent on a freshly prepared component.
    /// </summary>
    public void ReplaceMovementEase(DG.Tweening.Ease newValue) {
        var index = CoreComponentsLookup.MovementEase;
        var component = CreateComponent<Zalvevex.Movement.MovementEaseComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovementEase() {
        RemoveComponent(CoreComponentsLookup.MovementEase);
    }
}
