/*
 * Runs the safe zone, accessibility marking, accessibility guarantee and valid path systems, in
 * that add order.
 */
namespace Zalvevex.Board
{
    public class SafePathSystem : InjectableFeature
    {
        public SafePathSystem(Contexts contexts)
        {
            Add(new SafeZoneSystem(contexts));
            Add(new MarkAccesibleTilesSystem(contexts));
            Add(new EnsureAccessibleTilesSystem(contexts));
            Add(new ValidPathSystem(contexts));
        }
    }
}
