/*
 * Groups the tileset systems in execution order: adopting new tiles, spawning tilesets on finished
 * safe-path tiles, attaching edge tiles, placing pickups and objects, FlagDontSpawnChildSystem,
 * then removing aged tilesets and clearing them on game over.
 */
namespace Zalvevex.Board
{
    public class TilesetSystem : InjectableFeature
    {
        public TilesetSystem(Contexts contexts)
        {
            Add(new AddExistingChildrenSystem(contexts));
            Add(new SpawnTilesetSystem(contexts));
            Add(new AddNewChildrenSystem(contexts));
            Add(new SpawnPickupOnChildSystem(contexts));
            Add(new SpawnObjectOnChildSystem(contexts));
            Add(new FlagDontSpawnChildSystem(contexts));
            Add(new RemoveAgedTilesetsSystem(contexts));
            Add(new CleanTilesetsOnGameOverSystem(contexts));
        }
    }
}
