/*
 * UI component linking an entity to a view that shows drawn rewards.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha {
[Ui]
public class GachaRewardViewComponent : IComponent {
    public IGachaRewardView instance;
}
}
