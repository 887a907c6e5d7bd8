/*
 * Flag component with no data, registered in the meta context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha {
[Meta]
public class GachaReadyComponent : IComponent {
}
}
