/*
 * Builds the Ui context from UiComponentsLookup's slot count, names and types, starts creation
 * indices at 0, and gives each entity an UnsafeAERC.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class UiContext : Context<UiEntity> {

    public UiContext()
        : base(
                UiComponentsLookup.TotalComponents,
                0,
                new ContextInfo(
                        "Ui",
                UiComponentsLookup.componentNames,
                UiComponentsLookup.componentTypes
            ),
            (entity) => new UnsafeAERC()
        ) {
    }
}
