/*
 * Attribute that tags a type as belonging to the context named "Ui".
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class UiAttribute : ContextAttribute {

    public UiAttribute() : base("Ui") {
    }
}
