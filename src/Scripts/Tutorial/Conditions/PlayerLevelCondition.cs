/*
 * Tutorial condition that holds once the current meta level reaches LevelRequired, counting
 * equality as reached.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Player Level Condition")]
    public class PlayerLevelCondition : Zalvevex.Conditions.Condition
    {
        public int LevelRequired;
        [Inject] private readonly ExperienceService _expService;

        public override bool IsFulfilled()
        {
            return _expService.GetCurrentMetaLevel() >= LevelRequired;
        }
    }
}
