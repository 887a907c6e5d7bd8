/*
 * Flag component with no data, registered in the requests context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha {
[Requests]
public class GachaDrawRequestedComponent : IComponent {
}
}
