/*
 * Request to add an amount of extra lives to a core entity.
 */
using Entitas;
using Zalvevex.Inventory.Skins;

namespace Zalvevex.Inventory.Skins
{
    [Requests]
    public class ExtraLifesRequestComponent : IComponent
    {
        public int amount;
        public CoreEntity target;
    }
}
