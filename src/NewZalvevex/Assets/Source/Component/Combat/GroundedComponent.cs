/*
 * Flag component; GroundedSystem keeps entities that have it at their tile's height while they
 * have no MovementDestination.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [Core]
    public class GroundedComponent : IComponent { }
}
