/*
 * Tutorial condition that holds once the milestone with RequiredMilestoneId has finished; an
 * unknown id counts as not finished.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Previous Step Condition")]
    public class PreviousStepCondition : Zalvevex.Conditions.Condition
    {
        [Inject] private readonly TutorialService _tutService;
        public int RequiredMilestoneId;

        public override bool IsFulfilled()
        {
            return _tutService.IsMilestoneFinished(RequiredMilestoneId);
        }
    }
}
