/*
 * Destroy flag for the listed contexts; the prefix yields flagDestroy accessors.
 */
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex
{

    [Core, Tiles, Meta, Analytics, Requests, Tween]
    [UniquePrefix("flag")]
    public class DestroyComponent : Entitas.IComponent { }
}
