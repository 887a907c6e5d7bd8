using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class UiEntity : Entity { }
