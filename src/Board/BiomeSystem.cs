/*
 * Collects the biome systems into one feature. Entitas runs added systems in insertion order, so
 * at startup the unlocked biomes are loaded before the starting biome is chosen. On each
 * starting-biome request, the validate, log and save systems run ahead of
 * ChangeStartingBiomeSystem, which writes the new value.
 */
using Zalvevex.Analytics;

namespace Zalvevex.Board
{
    public class BiomeSystem : InjectableFeature
    {
        public BiomeSystem(Contexts contexts)
        {
	        Add(new BiomeUiSystem(contexts));
	        Add(new LoadUnlockedBiomesSystem(contexts));
	        Add(new InitStartingBiomeSystem(contexts));
	        
	        Add(new ValidateStartingBiomeSystem(contexts));
	        Add(new AnalyticsLogStartingBiomeSystem(contexts));
	        Add(new SaveStartingBiomeSystem(contexts));

	        Add(new AnalyticsLogUnlockBiomeSystem(contexts));
	        
	        // Added after the validate, analytics and save systems, so it executes after them in
	        // each pass.
	        Add(new ChangeStartingBiomeSystem(contexts));
	        Add(new UnlockBiomeSystem(contexts));
	        
	        Add(new NotifyNewBiomeUnlockedListenersSystem(contexts));
	        Add(new SaveUnlockedBiomeSystem(contexts));
	        Add(new NotifyBiomeUnlockedListenersSystem(contexts));
            Add(new NotifyBiomeChangedListenersSystem(contexts));
            
            Add(new ResetBiomeSystem(contexts));
            
            Add(new UpdateBiomeSystem(contexts));
            
            Add(new SetTileBiomeSystem(contexts));
        }
    }
}
