/*
 * Tags components as part of the Analytics context by passing that name to the base context
 * attribute.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class AnalyticsAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public AnalyticsAttribute() : base("Analytics") {
    }
}
