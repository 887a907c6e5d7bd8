/*
 * UI component linking an entity to a view that shows gacha readiness.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha {
[Ui]
public class GachaReadyViewComponent : IComponent {
    public IGachaReadyView instance;
}
}
