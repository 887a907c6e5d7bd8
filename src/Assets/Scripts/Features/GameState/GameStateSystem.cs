/*
 * Groups the game state systems under the feature name "GameMode", holding GameStateCoreSystem.
 */
using Zalvevex.DebugConsole;

namespace Zalvevex
{
    public class GameStateSystem : InjectableFeature
    {
        public GameStateSystem(Contexts contexts) : base("GameMode")
        {
            Add(new GameStateCoreSystem(contexts));
        }
    }
}
