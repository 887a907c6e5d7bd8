/*
 * Flag marking one tap request in the requests context.
 */
using Entitas;

namespace Zalvevex.GameInput
{
    [Requests]
    public class TapInputComponent : IComponent
    {
    }
}
