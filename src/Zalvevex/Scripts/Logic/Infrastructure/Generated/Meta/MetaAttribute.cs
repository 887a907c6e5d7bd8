/// <summary>
/// Assigns components tagged with it to the Entitas context named "Meta".
/// </summary>
public sealed class MetaAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public MetaAttribute() : base("Meta") {
    }
}
