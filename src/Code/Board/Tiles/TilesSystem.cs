/*
 * Builds and keeps up the tile board across game states, with the child systems run in the order
 * they are added. Entering the main menu, except from Revive, clears and prepares a board.
 * Entering PreGameplay fills it, a rebuild request rebuilds it, and leaving Gameplay either clears
 * it or drops it. During Gameplay, each change of the player's tile coordinates drops tiles far
 * behind and creates empty tiles ahead. Tiles at SafePathDone get a kind and become Generated, and
 * raised tiles ease down to y 0. Falling tiles sink and are flagged for destruction, and the core
 * entities standing on a destroyed tile are flagged with them.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;
using Zalvevex.Tweens;
using Zenject;

namespace Zalvevex.Board
{
    public class TilesSystem : InjectableFeature
    {
        public TilesSystem(Contexts contexts)
        {
            Add(new PrepareBoardSystem(contexts));
            Add(new FillBoardSystem(contexts));
            Add(new RebuildBoardOnRequestSystem(contexts));
            Add(new AdvanceBoardSystem(contexts));
            Add(new SetBoardFallingSystem(contexts));
            Add(new GenerateTilesSystem(contexts));
            Add(new AnimateAppearingTilesSystem(contexts));
            Add(new AnimateFallingTilesSystem(contexts));
            Add(new CleanEntitiesOnDestroyedTilesSystem(contexts));
        }
    }

    // The menu shows the starting biome's bonfire tileset on a fresh board.
    public class PrepareBoardSystem : EnterGameStateSystem
    {
        [Inject] private readonly BoardService _boardService;

        public PrepareBoardSystem(Contexts contexts) : base(contexts, GameState.MainMenu)
        {
        }

        protected override void OnEnter(GameState previous)
        {
            // Coming back from Revive keeps the existing board; any other entry to the menu starts
            // from a cleared one.
            if (previous == GameState.Revive)
            {
                return;
            }
            _boardService.ClearBoard();
            _boardService.PrepareBoardWithTileset(false);
        }
    }

    // A round fills the whole board; the very first one (no menu before it) also places the bonfire.
    public class FillBoardSystem : EnterGameStateSystem
    {
        [Inject] private readonly BoardService _boardService;
        [Inject] private readonly BoardConfig _boardConfig;
        private readonly IGroup<TilesEntity> _tiles;

        public FillBoardSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
        {
            // Holds every tile entity, so its count tells whether any board exists when
            // PreGameplay is entered.
            _tiles = contexts.tiles.GetGroup(TilesMatcher.Tile);
        }

        protected override void OnEnter(GameState previous)
        {
            // With no tiles at all, the tileset board is prepared with true. Otherwise
            // CreateEmptyTiles gets boardSize for both of its arguments.
            if (_tiles.count == 0)
            {
                _boardService.PrepareBoardWithTileset(true);
            }
            else
            {
                _boardService.CreateEmptyTiles(_boardConfig.boardSize, _boardConfig.boardSize);
            }
        }
    }

    public class RebuildBoardOnRequestSystem : ReactiveSystem<RequestsEntity>
    {
        [Inject] private readonly BoardService _boardService;

        public RebuildBoardOnRequestSystem(Contexts contexts) : base(contexts.requests)
        {
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.RebuildBoardRequest);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            // Requests already flagged for destruction have been answered and are skipped.
            return entity.isRebuildBoardRequest && !entity.flagDestroy;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // However many requests arrive together, the board is rebuilt once; for example, three
            // requests in one frame cause one RebuildBoard. Each request is then flagged for
            // destruction.
            _boardService.RebuildBoard();
            foreach (RequestsEntity request in entities)
            {
                request.flagDestroy = true;
            }
        }
    }

    // As the player runs, tiles appear ahead up to boardSize and tiles more than tileDestroyDistance behind fall.
    public class AdvanceBoardSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private readonly BoardService _boardService;
        [Inject] private readonly BoardConfig _boardConfig;
        [Inject] private readonly TilePositionIndex _tileIndex;
        private readonly Contexts _contexts;
        private readonly IGroup<TilesEntity> _tiles;

        public AdvanceBoardSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            // Only tiles with coordinates, since the falling test below compares them with the
            // player's.
            _tiles = contexts.tiles.GetGroup(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.TileCoords));
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Reacts only during Gameplay, so coordinate changes in other states leave the board
            // alone. Assumes the meta game state exists.
            return entity.isPlayer && entity.hasTileCoords && _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // Only the first collected entity is read; with one player, these are its latest
            // coordinates.
            int x = entities[0].tileCoords.x;
            int y = entities[0].tileCoords.y;
            int behind = _boardConfig.tileDestroyDistance;

            foreach (TilesEntity tile in _tiles.GetEntities())
            {
                // A tile falls once it is more than behind tiles back on either axis. For example,
                // with the player at (20,15) and a tileDestroyDistance of 3, tiles with x < 17 or
                // y < 12 fall.
                if (!tile.isFalling && (tile.tileCoords.x < x - behind || tile.tileCoords.y < y - behind))
                {
                    tile.isFalling = true;
                }
            }

            // The refill square runs from behind tiles back to boardSize-1 tiles ahead on each
            // axis. For example, (20,15) with distance 3 and size 8 gives x from 17 to 27 and y
            // from 12 to 22. The lowest row and column of the square are not past the falling line
            // above.
            for (int i = x - behind; i < x + _boardConfig.boardSize; i++)
            for (int j = y - behind; j < y + _boardConfig.boardSize; j++)
            {
                TilesEntity tile = _tileIndex.Get(i, j);
                // A cell gets a new empty tile when it has no tile, or only one that is being
                // destroyed or is falling. A falling tile inside the square, such as one left from
                // a board drop, is therefore replaced.
                if (tile == null || tile.flagDestroy || tile.isFalling)
                {
                    _boardService.CreateEmptyTile(i, j);
                }
            }
        }
    }

    // The board drops away when a run stops (death, revive); a revive or the menu builds it again. A first-run restart
    // clears it at once, as the menu does, so the new board at the same coordinates holds nothing of it.
    public class SetBoardFallingSystem : ExitGameStateSystem
    {
        [Inject] private readonly BoardService _boardService;

        public SetBoardFallingSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
        {
        }

        protected override void OnExit(GameState current)
        {
            // Leaving Gameplay straight for PreGameplay clears the board. Any other next state
            // makes the board fall.
            if (current == GameState.PreGameplay)
            {
                _boardService.ClearBoard();
            }
            else
            {
                _boardService.SetBoardFalling();
            }
        }
    }

    // A tile past the safe path gets its kind (its tileset's, else one of its biome's) and becomes it.
    public class GenerateTilesSystem : ReactiveSystem<TilesEntity>
    {
        public GenerateTilesSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.TileGenerationPhase));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile && entity.hasTileGenerationPhase &&
                   entity.tileGenerationPhase.value == TileGenerationPhase.SafePathDone;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity entity in entities)
            {
                // A tile that already has a kind keeps it. Otherwise the kind comes from its
                // biome's tiles, which the tile must carry, and a forced-safe tile is limited to
                // safe kinds.
                if (!entity.hasTileType)
                {
                    entity.AddTileType(PickTile(entity.biome.value.tiles, entity.isForcedSafe));
                }
                // Create is called before the phase moves on, so the Generated systems for the
                // accessible and valid paths see the tile after it.
                entity.tileType.value.Create(entity);
                entity.ReplaceTileGenerationPhase(TileGenerationPhase.Generated);
            }
        }

        private static Tile PickTile(List<Tile> tiles, bool safe)
        {
            // If no kind is safe, the whole list is used, so a forced-safe tile can still get an
            // unsafe kind.
            List<Tile> choice = safe ? tiles.FindAll(tile => tile.IsSafe()) : tiles;
            if (choice.Count == 0)
            {
                choice = tiles;
            }
            // The int Random.Range excludes its upper bound, so 4 candidates give an index from 0
            // to 3.
            return choice[Random.Range(0, choice.Count)];
        }
    }

    public class AnimateAppearingTilesSystem : ReactiveSystem<TilesEntity>
    {
        private const float Duration = 0.4f;

        [Inject] private readonly TweenService _tweenService;

        public AnimateAppearingTilesSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.Tile);
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Only tiles that are not falling and are off the ground (y not 0) animate in; a tile
            // placed at y 0 appears in place.
            return entity.isTile && entity.hasPosition && !entity.isFalling && entity.position.value.y != 0f;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity entity in entities)
            {
                TilesEntity tile = entity;
                Vector3 from = tile.position.value;
                // Over 0.4 seconds, y goes from its starting value to 0 while x and z stay the
                // same. For example, a tile starting at y 4 is at 2 when t is 0.5 and at 0 when t
                // is 1. No completion callback is passed.
                _tweenService.Play(tile, Duration, Ease.OutQuad,
                    t => tile.ReplacePosition(new Vector3(from.x, from.y * (1f - t), from.z)), null);
            }
        }
    }

    // A falling tile sinks out of sight and is destroyed.
    public class AnimateFallingTilesSystem : ReactiveSystem<TilesEntity>
    {
        private const float Duration = 1f;
        private const float Depth = 5f;

        [Inject] private readonly TweenService _tweenService;

        public AnimateFallingTilesSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.Falling);
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Tiles already flagged for destruction are not animated again.
            return entity.isFalling && entity.hasPosition && !entity.flagDestroy;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity entity in entities)
            {
                TilesEntity tile = entity;
                Vector3 from = tile.position.value;
                // The tile sinks Depth, 5 units, below where it started over 1 second, for example
                // from y 0 to -5. The final callback flags it for destruction, which
                // CleanEntitiesOnDestroyedTilesSystem then reacts to.
                _tweenService.Play(tile, Duration, Ease.InQuad,
                    t => tile.ReplacePosition(new Vector3(from.x, from.y - Depth * t, from.z)),
                    () => tile.flagDestroy = true);
            }
        }
    }

    // Enemies, pickups, NPCs and projectiles standing on a destroyed tile go with it.
    public class CleanEntitiesOnDestroyedTilesSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly TilePositionIndex _tileIndex;
        private readonly IGroup<CoreEntity> _cleaned;

        public CleanEntitiesOnDestroyedTilesSystem(Contexts contexts) : base(contexts.tiles)
        {
            // Core entities marked to go with their tile, and which carry the coordinates needed
            // to match them.
            _cleaned = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.CleanedOnTileDestroyed, CoreMatcher.TileCoords));
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.Destroy));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Coordinates are needed to find what stands on the tile.
            return entity.isTile && entity.flagDestroy && entity.hasTileCoords;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            // A set of cells, so each core entity is checked with one lookup and not against every
            // tile.
            var coords = new HashSet<Vector2Int>();
            foreach (TilesEntity tile in entities)
            {
                // A cell counts only if the index holds no other live tile there. If the index
                // returns a different tile that is not flagged for destruction, the cell is left
                // alone. Entities at that cell then stay with that tile, such as one placed there
                // by AdvanceBoardSystem.
                TilesEntity current = _tileIndex.Get(tile.tileCoords.x, tile.tileCoords.y);
                if (current == null || current == tile || current.flagDestroy)
                {
                    coords.Add(new Vector2Int(tile.tileCoords.x, tile.tileCoords.y));
                }
            }
            foreach (CoreEntity entity in _cleaned.GetEntities())
            {
                if (coords.Contains(new Vector2Int(entity.tileCoords.x, entity.tileCoords.y)))
                {
                    entity.flagDestroy = true;
                }
            }
        }
    }
}
