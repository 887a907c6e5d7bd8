/*
 * Sets or clears the NotificationQuestion flag on a UiEntity; the component holds no data, and its
 * presence alone is the state.
 */
using Entitas;

public partial class UiEntity {

    static readonly Zalvevex.NotificationQuestionComponent notificationQuestionComponent = new Zalvevex.NotificationQuestionComponent();

    public bool isNotificationQuestion {
        get { return HasComponent(UiComponentsLookup.NotificationQuestion); }
        set {
            if (value != isNotificationQuestion) {
                var index = UiComponentsLookup.NotificationQuestion;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is reused when one is available; otherwise the single
                    // static instance is attached.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : notificationQuestionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
