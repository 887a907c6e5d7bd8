/*
 * Two data-less flags: one for tile entities, one for core projectile entities.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;
using Zalvevex.Board;

namespace Zalvevex.Traps
{
    [Tiles]
    public class ShooterCycleTrapComponent : IComponent {}
    [Core]
    public class ShooterCycleTrapProjectileComponent : IComponent { }
}
