/*
 * Links a tiles entity to the SwitchTile asset that created it, exposing its trapId.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;
using Zalvevex.Board;

namespace Zalvevex.Traps
{
    [Tiles]
    public class SwitchTileComponent : IComponent
    {
        public SwitchTile instance;
    }
}
