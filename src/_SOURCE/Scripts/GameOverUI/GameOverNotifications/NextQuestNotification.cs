/*
 * Game-over notification that offers another quest. It counts as available only while fewer quest
 * entities exist than the configured maximum of active quests and a rewarded ad is ready to play.
 */
using Zalvevex.Common;
using Zalvevex.Quests;
using UnityEngine;
using Zenject;

public class NextQuestNotification : Zalvevex.GameOverNotifications.UI.GameOverNotificationBehaviour
{
    [Inject]
    private readonly Contexts _contexts;

    [Inject]
    private readonly IAdService _adService;

    [Inject]
    readonly QuestsConfig _questsConfig;

    Entitas.IGroup<MetaEntity> _questGroup;

    protected override void Awake()
    {
        base.Awake();
        _questGroup = _contexts.meta.GetGroup(MetaMatcher.Quest);
    }

    public override bool IsAvailable()
    {
        return _questGroup.count < _questsConfig.maxActiveQuests && _adService.IsAdReady(AdProvider.AdType.Rewarded);
    }
}
