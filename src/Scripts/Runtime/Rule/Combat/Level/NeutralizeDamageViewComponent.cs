/*
 * UI-context component holding a view that displays neutralized damage.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [UiAttribute]
    public class NeutralizeDamageViewComponent : IComponent
    {
        public IDamageNeutralizeView instance;
    }
}
