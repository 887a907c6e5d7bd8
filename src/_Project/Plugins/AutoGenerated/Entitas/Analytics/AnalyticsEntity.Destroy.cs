/*
 * Shared Destroy instance that flagDestroy reuses when its pool is empty.
 */
using Entitas.CodeGeneration.Attributes;

public partial class AnalyticsEntity {
    static readonly Zalvevex.DestroyComponent destroyComponent = new Zalvevex.DestroyComponent();
}
