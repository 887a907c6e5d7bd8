/*
 * When the game leaves the Gameplay state, flags every tileset instance entity for destruction.
 * Tile entities themselves are not touched here.
 */
using Entitas;

namespace Zalvevex.Board
{
    public class CleanTilesetsOnGameOverSystem : ExitGameStateSystem
    {
        private readonly IGroup<TilesEntity> _tilesetGroup;

        public CleanTilesetsOnGameOverSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
        {
            _tilesetGroup = contexts.tiles.GetGroup(TilesMatcher.TilesetInstance);
        }

        protected override void OnExit(GameState previous)
        {
            foreach (TilesEntity entity in _tilesetGroup)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
