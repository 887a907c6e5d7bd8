/*
 * Pop-up that reports quest progress during gameplay. It slides up from 100 units below its
 * anchor, stays for progressVisibilityTime seconds, slides back down, and then shows the next
 * queued quest if there is one. OnQuestChanged decides whether a change is worth showing. The two
 * paused DOTween sequences and a waiting coroutine form the show, wait, hide loop, tracked through
 * _shownQuest and the queue.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Zalvevex.Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Quests
{
    public class QuestProgressPanelBehaviour : MonoBehaviour, IQuestListener, IGameStateListener
    {
        public float progressVisibilityTime;
        public TextMeshProUGUI descriptionLabel;
        public Image progressFillImage;
        public TextMeshProUGUI progressText;
        [Inject] private Contexts _contexts;
        private float startingYPosition = -100f;

        private Sequence _showSequence;
        private Sequence _hideSequence;
        /// <summary>
        /// Quests waiting for the panel. AddQuestToQueue keeps each entity in it at most once.
        /// </summary>
        private Queue<MetaEntity> _questProgressesToShow = new Queue<MetaEntity>();
        private MetaEntity _shownQuest;
        private RectTransform _rect;
        /// <summary>
        /// Held so that a new update restarts the timer instead of running two timers.
        /// </summary>
        private IEnumerator _waitingCoroutine;

        private void Awake()
        {
            _rect = GetComponent<RectTransform>();
            CreateAnimationSequence();

            MetaEntity moduleListener = _contexts.meta.CreateEntity();
            moduleListener.AddQuestListener(this);
            moduleListener.AddGameStateListener(this);
        }

        private void CreateAnimationSequence()
        {
            // Each sequence first snaps to its start position with a zero-length tween, then
            // animates for 0.5 seconds. SetAutoKill(false) keeps the sequences reusable by
            // Restart, and Pause stops them from playing on creation.
            _showSequence = DOTween.Sequence()
                .Append(_rect.DOAnchorPosY(startingYPosition, 0f))
                .Append(_rect.DOAnchorPosY(0, 0.5f))
                .AppendCallback(OnShowFinished)
                .SetAutoKill(false)
                .Pause();

            _hideSequence = DOTween.Sequence()
                .Append(_rect.DOAnchorPosY(0, 0))
                .Append(_rect.DOAnchorPosY(startingYPosition, 0.5f))
                .AppendCallback(OnHideFinished)
                .SetAutoKill(false)
                .Pause();
        }

        private void OnShowFinished()
        {
            StartWaitingCoroutine();
        }

        private void StartWaitingCoroutine()
        {
            if (_waitingCoroutine != null)
            {
                StopCoroutine(_waitingCoroutine);
            }

            StartCoroutine(_waitingCoroutine = WaitingCoroutine());
        }

        /// <summary>
        /// After the wait, starts hiding; OnHideFinished then chains to the next queued quest.
        /// </summary>
        private IEnumerator WaitingCoroutine()
        {
            yield return new WaitForSeconds(progressVisibilityTime);
            _hideSequence.Restart();
            _waitingCoroutine = null;
        }

        private void OnHideFinished()
        {
            ShowNextProgress();
        }

        public void OnQuestChanged(MetaEntity questEntity)
        {
            // Ignores changes outside gameplay and entities that no longer have a quest.
            if(_contexts.meta.gameState.current != GameState.Gameplay || !questEntity.hasQuest)
                return;
            
            Quest quest = questEntity.questAsset.asset;

            // Shows only completions or progress that lands on the notify interval. An interval of
            // 0 lets every step through. With an interval of 5, progress 7 is skipped and progress
            // 10 is shown.
            if (!IsQuestCompleted(questEntity) && !IsProgressInternalValid(questEntity, quest))
            {
                return;
            }

            // An update to the quest already on screen refreshes it and resets the timer. If that
            // quest was sliding out, it is queued so it slides back in after the hide.
            if (questEntity == _shownQuest)
            {
                UpdateQuestInfo(_shownQuest);
                StartWaitingCoroutine();

                if (_hideSequence.IsPlaying())
                {
                    AddQuestToQueue(questEntity);
                }
            }
            else if (_shownQuest == null)
            {
                // With the panel idle, the quest shows at once. A different quest that arrives
                // while one is shown is dropped, not queued.
                ShowQuestProgress(questEntity);
            }
        }

        private bool IsProgressInternalValid(MetaEntity questEntity, Quest quest)
        {
            return quest.notifyProgressInterval == 0 || questEntity.progress.value % quest.notifyProgressInterval == 0;
        }

        private void AddQuestToQueue(MetaEntity questEntity)
        {
            if (_questProgressesToShow.Contains(questEntity))
                return;

            _questProgressesToShow.Enqueue(questEntity);
        }

        private void ShowNextProgress()
        {
            if (_questProgressesToShow.Count <= 0)
            {
                _shownQuest = null;
                return;
            }

            ShowQuestProgress(_questProgressesToShow.Dequeue());
        }

        private void ShowSequence()
        {
            _showSequence.Restart();
        }

        private void ShowQuestProgress(MetaEntity questEntity)
        {
            _shownQuest = questEntity;
            UpdateQuestInfo(questEntity);
            ShowSequence();
        }

        private void UpdateQuestInfo(MetaEntity questEntity)
        {
            descriptionLabel.SetText(questEntity.questAsset.asset.GetDescription(questEntity.questTier.value,
                questEntity.questGoal.value, questEntity.questParameters.parameters));
            // The float cast avoids integer division: progress 3 of goal 10 fills 0.3.
            progressFillImage.fillAmount = (float) questEntity.progress.value / questEntity.questGoal.value;
            SetProgressText(questEntity);
        }

        private void SetProgressText(MetaEntity questEntity)
        {
            progressText.SetText("{0}/{1}", questEntity.progress.value, questEntity.questGoal.value);
        }

        private static bool IsQuestCompleted(MetaEntity questEntity)
        {
            return questEntity.progress.value >= questEntity.questGoal.value;
        }

        /// <summary>
        /// Only a transition out of Gameplay clears the queue and the shown quest and rewinds the
        /// show tween to its start.
        /// </summary>
        public void StateChanged(GameState prev, GameState current)
        {
            if(prev != GameState.Gameplay)
                return;
            
            _showSequence.Rewind();
            _questProgressesToShow.Clear();
            _shownQuest = null;
        }
    }
}
