/*
 * Base view for one quest row. Refresh reads the tier, goal, progress, parameters and asset of a
 * meta quest entity to fill the description, the progress text and the fill bar, and records for
 * subclasses whether the goal is met. Animate replays a paused slide-in tween that plays a sound
 * when it starts.
 */
using DG.Tweening;
using Zalvevex.Quests;
using Zalvevex.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Quests
{
    public class QuestListElementBase : MonoBehaviour
    {
        public TextMeshProUGUI descriptionLabel;
        public CanvasGroup progressBarCanvasGroup;
        public Image progressBarFillImage;
        public TextMeshProUGUI progressText;
        public AudioClip showSound;

        [Zenject.Inject]
        private readonly SfxService _sfxService;

        protected MetaEntity _questEntity;
        protected Quest _quest;
        protected Tween _tween;
        protected bool _isCompleted;

        public MetaEntity QuestEntity { get => _questEntity; }

        protected virtual void Awake()
        {
            // SetUpdate(true) runs the tween on unscaled time, so it still plays while the time
            // scale is zero.
            _tween = transform.DOLocalMoveX(600, .4f).From().OnPlay(PlaySound).SetEase(Ease.OutBack).SetAutoKill(false).SetUpdate(true).Pause();
        }

        public virtual void Refresh(MetaEntity questEntity)
        {
            transform.localScale = Vector3.one;

            _questEntity = questEntity;
            _quest = questEntity.questAsset.asset;

            int questTier = _questEntity.questTier.value;

            int questGoal = _questEntity.questGoal.value;
            int questProgress = _questEntity.progress.value;
            // Overshoot counts as done: progress 5 of goal 3 is completed.
            _isCompleted = questProgress >= questGoal;
            
            descriptionLabel.SetText(_quest.GetDescription(questTier, questGoal, _questEntity.questParameters.parameters));
            progressText.SetText("{0}/{1}", questEntity.progress.value, questEntity.questGoal.value);
            // Image clamps fillAmount to 0–1, so 5 of 3 shows a full bar.
            progressBarFillImage.fillAmount = (float)questProgress / (float)questGoal;
        }

        public virtual void Animate(float delay)
        {
            _tween.Restart(true, delay);
        }

        private void PlaySound()
        {
            _sfxService.PlayClip(showSound);
        }
    }
}
