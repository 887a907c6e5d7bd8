/*
 * Tutorial step that shows a localized dialog and succeeds when the player taps it.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Dialog Step")]
    public class DialogStep : TutorialStep
    {
        [Inject] private readonly TutorialDialogWindowService _tutorialDialogService;
        [Inject] private readonly LocalizationService _locService;

        public string DialogTextCode;
        
        public override void Play(System.Action<bool> callback)
        {
            base.Play(callback);
            // Without the dialog service the step fails at once by calling the callback directly,
            // so IsFinished stays unchanged and the owning milestone unpauses without saving.
            if (_tutorialDialogService != null)
            {
                _tutorialDialogService.DialogWindow.Show(_locService.GetLocalizedText(DialogTextCode), UserTapCallback);
            }
            else
            {
                callback(false);
            }
        }

        /// <summary>
        /// The tap marks the step finished and moves the milestone on to its next step.
        /// </summary>
        private void UserTapCallback()
        {
            Finish(true);
        }
    }
}
