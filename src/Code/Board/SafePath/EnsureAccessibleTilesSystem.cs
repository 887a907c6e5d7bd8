/*
 * Makes sure newly generated tiles keep a way forward. It reacts to tiles that reach the
 * TilesetChildrenDone phase and collects candidates that are enabled, safe within their tileset,
 * and next to an accessible tile on the left or back. It then forces up to minSafeTileCount of the
 * candidates furthest along x + z to be safe. Every processed tile advances to SafePathDone,
 * whether it was a candidate or not.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class EnsureAccessibleTilesSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly TilePositionIndex _tileIndex;

        [Inject] private readonly BoardConfig _boardConfig;

        [Inject] private readonly TilesetAccessiblityCache _tilesetCache;

        /// <summary>
        /// Reused between executions and cleared at the start of each batch.
        /// </summary>
        private readonly List<TilesEntity> _candidates;

        public EnsureAccessibleTilesSystem(Contexts contexts) : base(contexts.tiles)
        {
            _candidates = new List<TilesEntity>();
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            var trigger = context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.TileGenerationPhase));
            return trigger;
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile && entity.hasTileGenerationPhase &&
                   entity.tileGenerationPhase.value == TileGenerationPhase.TilesetChildrenDone;
        }


        protected override void Execute(List<TilesEntity> entities)
        {
            MarkCandidates(entities);
            PickCandidates();
        }

        private void MarkCandidates(List<TilesEntity> entities)
        {
            _candidates.Clear();
            foreach (var tile in entities)
            {
                CheckCandidate(tile);
                MarkDone(tile);
            }
        }

        private void PickCandidates()
        {
            // Sorting by descending x + z puts the furthest tiles first, and each pick is random
            // among the first minSafeTileCount remaining. With a count of 2 and five candidates,
            // the first pick comes from indices 0 to 1 and the second from the first two left, so
            // both come from the top three.
            _candidates.Sort(Compare);

            for (var i = 0; i < _boardConfig.minSafeTileCount && _candidates.Count > 0; i++)
            {
                var pickIndex = UnityEngine.Random.Range(0,
                    Mathf.Min(_boardConfig.minSafeTileCount, _candidates.Count));
                _candidates[pickIndex].isForcedSafe = true;
                _candidates.RemoveAt(pickIndex);
            }
        }

        private void CheckCandidate(TilesEntity entity)
        {
            if (!entity.isEnabled || entity.flagDestroy)
            {
                return;
            }

            if (!CheckSafeInTileset(entity))
            {
                return;
            }

            CheckNeighbours(entity);
        }

        private static void MarkDone(TilesEntity tileEntity)
        {
            tileEntity.ReplaceTileGenerationPhase(TileGenerationPhase.SafePathDone);
        }

        private bool CheckSafeInTileset(TilesEntity entity)
        {
            // A tile outside a tileset instance counts as safe and goes on to the neighbour check.
            if (!entity.hasTilesetChild || !entity.tilesetChild.parent.hasTilesetInstance)
            {
                return true;
            }

            var tilesetInstance = entity.tilesetChild.parent.tilesetInstance;
            return _tilesetCache.IsSafe(tilesetInstance.tileset, entity.tilesetChild.localPos);
        }

        private void CheckNeighbours(TilesEntity entity)
        {
            // Only the left and back neighbours are checked, so a candidate must continue
            // accessible ground from its left or back side.
            var neighbourLeft = _tileIndex.Get(entity.position.value + Vector3.left);
            var neighBourDown = _tileIndex.Get(entity.position.value + Vector3.back);

            if ((neighbourLeft != null && neighbourLeft.isAccesible) ||
                (neighBourDown != null && neighBourDown.isAccesible))
            {
                _candidates.Add(entity);
            }
        }

        private int Compare(TilesEntity x, TilesEntity y)
        {
            var xPos = x.position.value;
            var yPos = y.position.value;
            return (yPos.x + yPos.z).CompareTo(xPos.x + xPos.z);
        }
    }
}
