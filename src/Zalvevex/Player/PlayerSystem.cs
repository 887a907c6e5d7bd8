/*
 * Groups the player systems into one feature. Order matters, since HandleRoundStartSystem's
 * Initialize creates the player entity that InitPlayerViewSystem's Initialize then links to scene
 * objects.
 */
using Zalvevex.Player;

namespace Zalvevex
{
    public class PlayerSystem : InjectableFeature
    {
        public PlayerSystem(Contexts contexts)
        {
            Add(new HandleRoundStartSystem(contexts));
            Add(new InitPlayerViewSystem(contexts));
            Add(new UpdatePlayerSpeedSystem(contexts));
            Add(new NotifyPlayerSpeedModifierListenersSystem(contexts));
            Add(new StartMovementSystem(contexts));
            Add(new ExitMenuSystem(contexts));
            Add(new NotifyPlayerTileCoordsListenersSystem(contexts));
            Add(new NotifyPlayerMovementDestinationListenersSystem(contexts));
            Add(new EnterMenuSystem(contexts));
        }
    }
}
