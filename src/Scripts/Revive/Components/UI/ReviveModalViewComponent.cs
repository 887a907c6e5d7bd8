/*
 * Unique UI-context component holding the single ReviveModalView reference.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Ui]
    [Unique]
    public class ReviveModalViewComponent : IComponent
    {
        public ReviveModalView view;
    }
}
