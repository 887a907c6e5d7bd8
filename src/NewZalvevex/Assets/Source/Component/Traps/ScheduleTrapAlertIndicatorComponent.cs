/*
 * Tiles-context component that stores when a trap's alert indicator is scheduled to appear.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Traps
{
    [Tiles]
    [UniquePrefix("flag")]
    public class ScheduleTrapAlertIndicatorComponent : IComponent
    {
        public float scheduledTime;
    }
}
