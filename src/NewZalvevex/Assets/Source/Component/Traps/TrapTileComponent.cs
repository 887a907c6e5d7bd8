/*
 * Links a trap tile entity to its TrapTile asset, through which startsDeadly is read.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;
using Zalvevex.Board;

namespace Zalvevex.Traps
{
    [Tiles]
    public class TrapTileComponent : IComponent
    {
        public TrapTile instance;
    }
}
