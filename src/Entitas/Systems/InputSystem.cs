/*
 * Groups the input systems in order: queue setup, reset on PreGameplay, tap-to-turn queuing,
 * rotation, per-tile direction change, and tap cleanup.
 */
using Zalvevex.GameInput;

namespace Zalvevex
{
    public class InputSystem : InjectableFeature
    {
        public InputSystem(Contexts contexts)
        {
            Add(new InitQueueSystem(contexts));
            Add(new ResetInputsSystem(contexts));
            Add(new AddDirectionChangeSystem(contexts));
            Add(new RotateOnInputSystem(contexts));
            Add(new SetNewDirectionSystem(contexts));
            Add(new ClearTapSystem(contexts));
        }
    }
}
