/*
 * Each time the main menu state is entered, resets progress to zero on every quest entity whose
 * tier settings mark it as a one-run quest; all other quests keep their progress.
 */
using Entitas;
using Zalvevex.Common;
using Zalvevex.Quests;

namespace Zalvevex.Quests
{
    public class ResetOneRunQuestsSystem : EnterGameStateSystem
    { 
        private readonly IGroup<MetaEntity> _quests;

        public ResetOneRunQuestsSystem(Contexts contexts) : base(contexts, GameState.MainMenu) 
        {
            _contexts = contexts;
            _quests = _contexts.meta.GetGroup(MetaMatcher.Quest);
        }

        protected override void OnEnter(GameState previous)
        {
            foreach (MetaEntity e in _quests)
            {
                Quest questDefinition = e.questAsset.asset;

                // Settings are looked up by the entity's current tier, so the one-run rule can
                // differ between tiers.
                if (questDefinition.GetSettingsWithId(e.questTier.value).isOneRunQuest)
                {
                    e.ReplaceProgress(0);
                }
            }
        }       
    }
}
