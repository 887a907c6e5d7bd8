/*
 * Reads and changes the experience held in the meta context. It gives the current meta level, the
 * experience from this level to the next, and the bonus fraction from the multiplier. It also adds
 * to the stored total.
 */
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public class ExperienceService
    {
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly ExperienceConfig _experienceConfig;

        public int GetCurrentMetaLevel()
        {
            return (int) _contexts.meta.metaLevel.value;
        }

        public int GetRequiredExpForNextLevel()
        {
            var expRequiredForLevels = _experienceConfig.expRequiredForLevels;
            var metaLevel = GetCurrentMetaLevel();
            // At or past the last threshold the result is 0. For example, thresholds [0, 100, 250]
            // give 150 at level 1 and 0 at level 2.
            if (metaLevel + 1 >= expRequiredForLevels.Count)
            {
                return 0;
            }
            return expRequiredForLevels[metaLevel + 1] - expRequiredForLevels[metaLevel];
        }

        public float GetSkinExpBonus()
        {
            // A multiplier of 1.25 gives 0.25; with none set the bonus is 0.
            return _contexts.meta.hasExperienceMultiplier ? _contexts.meta.experienceMultiplier.value - 1f : 0f;
        }

        public void AddExperience(int value)
        {
            var experience = (int) _contexts.meta.experience.value;
            // ExperienceChangedSystem reacts to this replace to emit the change event and save the
            // total.
            _contexts.meta.ReplaceExperience(new SecureInt(experience + value));
        }
    }
}
