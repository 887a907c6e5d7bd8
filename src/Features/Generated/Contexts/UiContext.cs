/*
 * Exposes InitialOfferPopupOpen and NotificationQuestion as context-wide flags, each held by at
 * most one entity found through its matcher group. Setting a flag to true creates and marks a new
 * entity; setting it to false destroys that entity along with any other components on it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class UiContext {

    public  UiEntity initialOfferPopupOpenEntity { get { return GetGroup(UiMatcher.InitialOfferPopupOpen).GetSingleEntity(); } }

    public bool isInitialOfferPopupOpen {
        get { return initialOfferPopupOpenEntity != null; }
        set {
            var entity = initialOfferPopupOpenEntity;
            // Nothing happens when the value already matches, so setting true twice never makes a
            // second entity.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isInitialOfferPopupOpen = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
    public  UiEntity notificationQuestionEntity { get { return GetGroup(UiMatcher.NotificationQuestion).GetSingleEntity(); } }

    public bool isNotificationQuestion {
        get { return notificationQuestionEntity != null; }
        set {
            var entity = notificationQuestionEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isNotificationQuestion = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
