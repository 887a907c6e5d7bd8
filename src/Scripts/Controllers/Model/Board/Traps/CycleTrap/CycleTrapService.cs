/*
 * Computes start timing for cycle trap tiles. A trap's period is onCycles plus offCycles; cycles 1
 * to onCycles are deadly and higher ones are safe. A tile's default phase is its distance to the
 * player modulo the period. SetUpTrap shifts that phase according to the resolved trap type.
 * SetCycleTrapStartValues then turns the shifted phase into the Deadly flag and a Timer, whose
 * value is a whole number of cycles times CycleTime, the time to cross one tile at the player's
 * speed.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Traps
{
    public class CycleTrapService
    {
        [Inject] private readonly Contexts _contexts;

        [Inject] private readonly Zalvevex.Board.BoardConfig _boardConfig;
        [Inject] private readonly PlayerConfig _playerConfig;
        
        public int GetCycles(TilesEntity entity)
        {
            CycleTrapTile trapTile = entity.cycleTrapTile.instance;
            int cycles = trapTile.offCycles + trapTile.onCycles;
            return cycles;
        }

        public int GetDefaultTrapCycle(TilesEntity entity)
        {
            int cycles = GetCycles(entity);
            int distance = GetDistanceToPlayer(entity.position.value);
            // Integer modulo by zero throws, so a trap with zero on and zero off cycles cannot be
            // set up.
            int cycle = distance % cycles;

            return cycle;
        }

        public void SetUpTrap(TilesEntity entity, bool additionalCycle=false)
        {            
            var type = entity.cycleTrapType.type;

            int correctedCycle = 0;
            if (type == CycleTrapTile.TrapType.AlwaysDeadly)
            {
                correctedCycle = SetUpAlwaysDeadlyCycle(entity);
            }
            else if (type == CycleTrapTile.TrapType.AlwaysSafe)
            {
                correctedCycle = SetUpAlwaysSafeCycle(entity);
            }

            // Any type other than the two handled keeps correctedCycle 0, which IsSafeCycle treats
            // as deadly while onCycles is positive.
            SetCycleTrapStartValues(entity, correctedCycle, additionalCycle);
        }

        public void SetCycleTrapStartValues(TilesEntity entity, int correctedCycle, bool additionalCycle=false)
        {
            CycleTrapTile trapTile = entity.cycleTrapTile.instance;
            bool isDeadly = !IsSafeCycle(correctedCycle, trapTile);
            int start = MapCycle2Timer(correctedCycle, isDeadly, trapTile);
            if (additionalCycle)
            {
                start--;
            }

            float startTime = start * CycleTime();

            entity.isDeadly = isDeadly;
            // Generated Entitas Add methods throw if the component already exists, so the entity
            // must not already carry a Timer.
            entity.AddTimer(startTime);
        }

        public float CycleTime()
        {
            float speed = _contexts.core.playerEntity.speed.value;
            if (speed <= 0)
            {
                // Falls back to the configured speed when the live speed is zero or negative,
                // which keeps the division below finite and positive.
                speed = _playerConfig.parameters.speed;
            }
            
            return _boardConfig.tileSize / speed;
        }

        public int NextSafeCycle(int cycle, CycleTrapTile tile)
        {
            int cycles = tile.offCycles + tile.onCycles;

            if (IsSafeCycle(cycle, tile))
            {
                return cycle;
            }

            // Scans from 1 upward, so with onCycles 2 the answer is 3 whenever the given cycle is
            // deadly; with offCycles 0, no cycle passes and 1 is returned.
            for (int i = 1; i <= cycles; i++)
            {
                if (IsSafeCycle(i, tile))
                {
                    return i;
                }
            }

            //Assuming onCycles > 0
            return 1;
        }

        private int GetDistanceToPlayer(Vector3 position)
        {
            Vector2Int tilePos = new Vector2Int(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.z));
            var playerCoords = Contexts.sharedInstance.core.playerEntity.tileCoords;

            int ax = tilePos.x - playerCoords.x;
            int ay = tilePos.y - playerCoords.y;
            // Sums the signed offsets before taking the absolute value: tile (5,3) and player
            // (2,1) give 5, while offsets of 3 and -3 give 0.
            int distance = Mathf.Abs(ax + ay);

            return distance;
        }

        private bool IsSafeCycle(int cycle, CycleTrapTile tile)
        {
            return cycle > tile.onCycles;
        }

        private int MapCycle2Timer(int cycle, bool isDeadly, CycleTrapTile tile)
        {
            int start = 0;
            if (isDeadly)
            {
                // A deadly cycle counts the cycles left until the trap turns safe, and a safe
                // cycle counts to the wrap. With on 2 and off 3, cycle 1 gives 2 and cycle 4 gives
                // 2. The result is clamped to at least 1.
                start = tile.onCycles + 1 - cycle;
            }
            else
            {
                start = tile.onCycles + tile.offCycles + 1 - cycle;
            }

            return Mathf.Max(1, start);
        }

        private int SetUpAlwaysDeadlyCycle(TilesEntity e)
        {
            int cycles = GetCycles(e);
            int cycle = GetDefaultTrapCycle(e);
            
            // Picks a shift such that the shift plus the distance is congruent to 1 modulo the
            // period, landing in 1 to period. Period 5 and default cycle 3 give -2, which wraps to
            // 3.
            int corrected = 1 - cycle;
            
            if (corrected < 1)
            {
                corrected = cycles + corrected;
            }

            return corrected;
        }

        private int SetUpAlwaysSafeCycle(TilesEntity e)
        {
            int cycles = GetCycles(e);
            int cycle = GetDefaultTrapCycle(e);
            int next = NextSafeCycle(cycle, e.cycleTrapTile.instance);
            int delta = next - cycle;
            int corrected = delta;

            if (corrected < 1)
            {
                // A non-positive shift becomes a full period. With on 2, off 3 and default cycle
                // 3, the next safe cycle is 3 and delta is 0, so the shift is 5, which IsSafeCycle
                // accepts.
                corrected = cycles;
            }

            return corrected;
        }
    }
}
