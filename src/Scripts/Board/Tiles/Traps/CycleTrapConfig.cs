/*
 * A tile asset for traps that switch on and off over walk cycles. Create attaches the asset itself
 * and a resolved trap type to the tile entity. A Random setting is resolved once per entity, with
 * even odds, into AlwaysSafe or AlwaysDeadly.
 */
using Entitas;
using Zalvevex.Core;
using UnityEngine;

namespace Zalvevex.Traps
{
    [CreateAssetMenu(menuName = "Tiles/Basic Cycle Trap Tile")]
    public class CycleTrapTile : TrapTile
    {
        public enum TrapType
        {
            AlwaysSafe,
            AlwaysDeadly,
            Random
        }
        
        public TrapType trapType;

        [Header("Walk cycles, when trap will be enabled")]
        public int onCycles;

        [Header("Walk cycles, when trap will be disabled")]
        public int offCycles;

        public override void Create(TilesEntity entity)
        {
            base.Create(entity);
            entity.AddCycleTrapTile(this);
            entity.AddCycleTrapType(SetTrapType());
        }

        public override bool IsSafe()
        {
            // Compares the configured field, not the resolved type, so a Random trap reports
            // unsafe even when it resolves to AlwaysSafe.
            return trapType == TrapType.AlwaysSafe;
        }

        private TrapType SetTrapType()
        {
            if (trapType == TrapType.Random)
            {
                // The int overload of Range excludes its upper bound, so the +1 yields 0 or 1,
                // which are the first two enum values.
                int t = UnityEngine.Random.Range((int) TrapType.AlwaysSafe, (int) TrapType.AlwaysDeadly + 1);
                if (t == (int) TrapType.AlwaysSafe)
                {
                    return TrapType.AlwaysSafe;
                }

                return TrapType.AlwaysDeadly;
            }

            return trapType;
        }
    }
}
