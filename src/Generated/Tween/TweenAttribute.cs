/// <summary>
/// Marks component types for the Tween context by passing that name to ContextAttribute.
/// </summary>
public sealed class TweenAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public TweenAttribute() : base("Tween") {
    }
}
