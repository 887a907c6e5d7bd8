/*
 * Data-less flag in both contexts; TrapTile.Create sets it on tile entities.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;

namespace Zalvevex.Traps
{
    [Tiles]
    [Core]
    public class TrapComponent : IComponent {}
}
