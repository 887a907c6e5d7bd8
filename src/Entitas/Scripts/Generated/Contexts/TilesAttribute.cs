/// <summary>
/// Marks component types as belonging to the context named "Tiles".
/// </summary>
public sealed class TilesAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public TilesAttribute() : base("Tiles") {
    }
}
