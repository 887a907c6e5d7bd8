/*
 * Declares the attribute that marks types as belonging to the "Core" context.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class CoreAttribute : ContextAttribute
{
    public CoreAttribute()
        : base("Core")
    {
    }
}
