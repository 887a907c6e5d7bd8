/*
 * Flag component in the core context, carrying no data; its presence alone marks an entity.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [Core]
    public class CleanedOnTileDestroyedComponent : IComponent { }
}
