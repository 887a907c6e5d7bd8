using System.Collections.Generic;
using UnityEngine;
using Zalvevex.Board;
using Zalvevex.Combat;
using Zalvevex.Host;

namespace Zalvevex.Tests
{
    // Steers the runner from what the board holds, as a player does: during each step it picks the next one (on, or a
    // turn by a tap) onto tiles safe to enter, or along a safe path to a target tile, which it enters whatever it holds.
    internal sealed class Pilot
    {
        /// <summary>
        /// Depth, in tiles, of the open-path check used when there is no target.
        /// </summary>
        private const int LookAhead = 6;
        /// <summary>
        /// The runner only ever moves in +x or +z, so every step is one of these two.
        /// </summary>
        private static readonly Vector2Int Right = new Vector2Int(1, 0), Forward = new Vector2Int(0, 1);

        private readonly Game _game;
        private readonly TilePositionIndex _tiles;
        private readonly EnemyPositionIndex _enemies;
        /// <summary>
        /// NaN never equals any vector, so the first destination always counts as new.
        /// </summary>
        private Vector3 _decided = Vector3.one * float.NaN;

        public Pilot(Game game)
        {
            _game = game;
            _tiles = game.Container.Resolve<TilePositionIndex>();
            _enemies = game.Container.Resolve<EnemyPositionIndex>();
        }

        // Runs until the condition holds, steering clear of what kills.
        public bool Run(System.Func<bool> condition, int maxFrames)
        {
            // Steer returns true only on reaching a target, and here there is none, so only the
            // condition ends the run.
            return _game.RunUntil(() => Steer(null, false) || condition(), maxFrames);
        }

        // Runs onto the tile (x, z) ahead; with no safe path it turns at the target's column or row, or (alongRow) goes
        // up to the target's row first and then along it.
        public bool WalkTo(int x, int z, int maxFrames, bool alongRow = false)
        {
            var target = new Vector2Int(x, z);
            return _game.RunUntil(() => Steer(target, alongRow), maxFrames);
        }

        private CoreEntity Player => _game.Contexts.core.playerEntity;

        // True once the runner stands on the target (within a quarter tile of its middle).
        private bool Steer(Vector2Int? target, bool alongRow)
        {
            CoreEntity p = Player;
            // Manhattan distance from the tile's middle.
            if (target.HasValue && Mathf.Abs(p.position.value.x - target.Value.x) + Mathf.Abs(p.position.value.z - target.Value.y) < 0.25f)
            {
                return true;
            }
            // One decision per destination. None is made while dead, without a destination, or
            // with a tap still queued, since a second tap would undo the turn.
            if (p.hasKilled || !p.hasMovementDestination || p.movementDestination.value == _decided ||
                _game.Contexts.requests.directionChangeQueue.value.Count != 0)
            {
                return false;
            }
            Vector3 to = _decided = p.movementDestination.value;
            // A direction mostly along x means the runner is moving along x.
            bool alongX = p.movementDirection.value.x > 0.5f;
            var at = new Vector2Int(Mathf.RoundToInt(to.x), Mathf.RoundToInt(to.z));
            // The step on keeps the current axis, and the step after a turn swaps it.
            Vector2Int on = at + (alongX ? Right : Forward);
            Vector2Int turn = at + (alongX ? Forward : Right);
            if (Next(at, on, turn, target, alongRow) == turn)
            {
                _game.Tap();
            }
            return false;
        }

        private Vector2Int Next(Vector2Int at, Vector2Int on, Vector2Int turn, Vector2Int? target, bool alongRow)
        {
            if (target == null)
            {
                // Going on is preferred; the runner turns only when on is blocked and the turn is
                // open.
                return Open(on, LookAhead) || !Open(turn, LookAhead) ? on : turn;
            }
            Vector2Int t = target.Value;
            bool upFirst = alongRow && at.y < t.y;
            // When told to go up first, the turn is tried first if it moves forward in y.
            Vector2Int first = upFirst && turn.y > at.y ? turn : on;
            Vector2Int second = first == on ? turn : on;
            // Both searches share the dead-end set, so cells proven hopeless from the first are
            // not searched again.
            var dead = new HashSet<Vector2Int>();
            if (PathTo(first, t, dead))
            {
                return first;
            }
            if (PathTo(second, t, dead))
            {
                return second;
            }
            // With no safe path, the runner heads toward the target's column or row; it turns when
            // the axis it should take next differs from the current one.
            bool nextAlongX = alongRow ? at.y >= t.y : on.x > at.x ? at.x < t.x || at.y >= t.y : at.y >= t.y && at.x < t.x;
            return (on.x > at.x) == nextAlongX ? on : turn;
        }

        private bool PathTo(Vector2Int c, Vector2Int target, HashSet<Vector2Int> dead)
        {
            if (c == target)
            {
                return true;
            }
            // Moves only go right or forward, so a cell past the target on either axis can never
            // reach it.
            if (c.x > target.x || c.y > target.y || dead.Contains(c) || !Safe(c))
            {
                return false;
            }
            if (PathTo(c + Right, target, dead) || PathTo(c + Forward, target, dead))
            {
                return true;
            }
            // A dead end is remembered; this keeps the search from revisiting it along other
            // routes.
            dead.Add(c);
            return false;
        }

        private bool Open(Vector2Int c, int depth)
        {
            // True when a chain of depth safe tiles leads on. A depth of 6 can make up to 2^6
            // calls.
            return depth == 0 || Safe(c) && (Open(c + Right, depth - 1) || Open(c + Forward, depth - 1));
        }

        // A tile the runner survives: not yet made (the board grows ahead), or safe, lasting and free of a stronger enemy.
        private bool Safe(Vector2Int c)
        {
            TilesEntity tile = _tiles.Get(c.x, c.y);
            if (tile == null)
            {
                // A tile not yet made counts as safe, because the board is generated ahead of the
                // runner.
                return true;
            }
            CoreEntity enemy = _enemies.Get(c.x, c.y);
            return !tile.isFalling && !tile.isDeadly && (!tile.hasTileType || tile.tileType.value.IsSafe()) &&
                   (enemy == null || !enemy.hasLevel || enemy.level.value <= Player.level.value);
        }
    }
}
