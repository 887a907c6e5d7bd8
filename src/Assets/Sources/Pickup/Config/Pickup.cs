/*
 * Base pickup config; any positive Duration makes the pickup temporary.
 */
using Zalvevex.Board;

namespace Zalvevex.Effect.Pickup
{
    public abstract class Pickup : BoardElement
    {
        public float Duration;

        public bool IsTemporary => Duration > 0;
    }
}
