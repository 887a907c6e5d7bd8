using Zenject;

namespace Zalvevex.Experience
{
    /// <summary>
    /// At game over writes the round's experience (one per enemy killed, plus the bonus) and adds it.
    /// </summary>
    public class AddExpOnGameOverSystem : EnterGameStateSystem
    {
        [Inject] readonly ExperienceService _experienceService;

        public AddExpOnGameOverSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
        }

        protected override void OnEnter(GameState previous)
        {
            var player = _contexts.core.playerEntity;
            var rawExp = player != null && player.hasEnemiesKilledCount ? player.enemiesKilledCount.value : 0;
            var bonusPercent = (_contexts.core.hasExpBonus ? _contexts.core.expBonus.value : 0f) + _experienceService.GetSkinExpBonus();
            var bonusExp = (int) (rawExp * bonusPercent);

            _contexts.meta.roundEntity.ReplaceExpGained(rawExp + bonusExp, bonusExp);
            _experienceService.AddExperience(rawExp + bonusExp);
        }
    }
}
