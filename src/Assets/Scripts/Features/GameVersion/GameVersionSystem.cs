/*
 * Runs the version initialization steps in order. Each later step reads components that earlier
 * ones added to the unique game version entity, and ShowOutdatedVersionPopupSystem reacts once the
 * supported flag is present.
 */
namespace Zalvevex.GameVersion
{
    public class GameVersionSystem : InjectableFeature
    {
        public GameVersionSystem(Contexts contexts)
        {
            Add(new InitGameVersionSystem(contexts));
            Add(new InitNewestVersionSystem(contexts));
            Add(new InitPreviousVersionSystem(contexts));
            Add(new InitNewestVersionForceDateSystem(contexts));
            Add(new InitIsNewestVersionSystem(contexts));
            Add(new InitIsVersionSupportedSystem(contexts));
            Add(new ShowOutdatedVersionPopupSystem(contexts));
        }
    }
}
