/*
 * Single meta instance holding the current gacha state, enforced by Unique.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha {
[Meta]
[Unique]
public class GachaStateComponent : IComponent {
    public GachaState value;
}
}
