/*
 * Shows the notification permission modal when the UI NotificationQuestion flag is raised, as
 * NotificationService.AskForNotifications does. Each button calls HandleAnswer, which records the
 * choice in meta NotificationState and marks the question as asked.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex.Notifications
{
    public class RegisterForNotificationQuestionSystem : ReactiveSystem<UiEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private NotificationService _notificationService;
        [Inject] private LocalizationService _localizationService;
        [Inject] private ModalService _modalService;

        public RegisterForNotificationQuestionSystem(Contexts contexts) : base(contexts.ui)
        {
            _contexts = contexts;
        }

        protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context)
        {
            return context.CreateCollector(UiMatcher.NotificationQuestion);
        }

        protected override bool Filter(UiEntity entity)
        {
            return entity.isNotificationQuestion;
        }

        protected override void Execute(List<UiEntity> entities)
        {
            // Shows one modal per pass, however many entities were collected, with texts taken
            // from localization keys. Only the NO button passes close: true.
            _modalService.ShowModal(
                new ModalWindowParams()
                    .SetHeader(_localizationService.GetLocalizedText("Notifications"))
                    .SetContent(_localizationService.GetLocalizedText("notification_question"))
                    .SetButtons(new ButtonSetUp[]
                    {
                        new ButtonSetUp(
                            _localizationService.GetLocalizedText("YES"),
                            () =>
                            {
                                HandleAnswer(true);
                            }
                        ),
                        new ButtonSetUp(
                            _localizationService.GetLocalizedText("NO"),
                            () => { HandleAnswer(false); },
                            close: true,
                            inverted: true
                        )
                    })
            );
        }

        private void HandleAnswer(bool agreed)
        {
            // Only a yes answer raises the meta NotificationRegister flag.
            if (agreed)
            {
                _notificationService.RegisterForNotifications();
            }

            // Either answer overwrites the enabled flag, so a no turns notifications off.
            // NotificationStateSystem then saves the value.
            _contexts.meta.ReplaceNotificationState(agreed);
            // Stored, so AskForNotifications returns early from then on.
            _notificationService.IsAsked = true;
        }
    }
}
