/*
 * Holds an IBiomeUnlockedView on a ui entity so systems can look it up through a ui group.
 */
using Entitas;

namespace Zalvevex.Board
{
    [Ui]
    public class BiomeUnlockedViewComponent : IComponent
    {
        public IBiomeUnlockedView instance;
    }
}
