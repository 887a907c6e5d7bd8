/*
 * Groups the per-frame countdowns for the core and tiles contexts with the cycle countdown that
 * ticks each time the player moves to a new tile.
 */
namespace Zalvevex
{
    using Zalvevex.Timer;

    public class TimerSystem : Feature
    {
        public TimerSystem(Contexts contexts)
        {
            Add(new GenericTimerSystem<CoreEntity>(contexts.core, 85));
            Add(new GenericTimerSystem<TilesEntity>(contexts.tiles, 25));
            Add(new TilesCycleTimerSystem(contexts));
        }
    }
}
