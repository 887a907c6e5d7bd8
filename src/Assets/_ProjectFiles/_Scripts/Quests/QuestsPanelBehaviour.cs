/*
 * Keeps a list of pooled quest rows in step with the meta entities that have a quest and are not
 * flagged for destruction, ordered by claim time. Awake builds the rows once through Init. After
 * that, OnQuestChanged refreshes, removes or spawns a single row per change. When enabled, a
 * next-quest panel is kept last and shown only while there are fewer quests than maxActiveQuests.
 * Animate, hooked to the parent Window's Opened event, staggers the entrance tweens of the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using Entitas.Unity;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex.Quests
{
    public class QuestsPanelBehaviour : MonoBehaviour, IQuestListener
    {
        public GameObject questPanelPrefab;
        public float tweenDelay;
        public bool showNextQuestLabel = true;
        public Transform questsContainer;
        [Inject] private Contexts _contexts;
        [Inject] private ObjectPoolService _objectPoolService;
        [Inject] private QuestsConfig _questsConfig;
        private IGroup<MetaEntity> _questsGroup;
        private NextQuestPanelBehaviour _nextQuestPanel;
        private GameObject _nextQuestPanelGO;

        /// <summary>
        /// Rows in display order. After Init, row i matches the i-th sorted quest entity.
        /// </summary>
        private readonly List<QuestListElementBase> _questPanels = new List<QuestListElementBase>();

        private void Awake()
        {
            _questsGroup = _contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.Quest).NoneOf(MetaMatcher.Destroy));

            // When showNextQuestLabel is on, a NextQuestPanelBehaviour must exist among the
            // children.
            if (showNextQuestLabel)
            {
                _nextQuestPanel = GetComponentInChildren<NextQuestPanelBehaviour>();
                _nextQuestPanelGO = _nextQuestPanel.gameObject;
            }

            Init();

            MetaEntity moduleListener = _contexts.meta.CreateEntity();
            moduleListener.AddQuestListener(this);
            GetComponentInParent<Window>().Opened.Add(Animate);
        }

        private void Init()
        {
            MetaEntity[] questEntities = GetSortedQuestEntities();

            // Spawning and trimming first make the row count equal the quest count, so
            // RefreshQuestPanels can index both arrays in step.
            SpawnMissingPanels(questEntities.Length);
            RemoveUnusedPanels(questEntities.Length);
            RefreshQuestPanels(questEntities);
            RefreshNextQuestPanel(questEntities.Length);
        }

        public void Animate()
        {
            // Each row starts tweenDelay later than the previous one. With 0.1 and three rows, the
            // delays are 0, 0.1 and 0.2, and the next-quest panel gets 0.3.
            float delay = 0f;
            for (int i = 0; i < _questPanels.Count; i++)
            {
                _questPanels[i].Animate(delay);
                delay += tweenDelay;
            }

            if (showNextQuestLabel && _questPanels.Count < _questsConfig.maxActiveQuests)
            {
                _nextQuestPanel.Animate(delay);
            }
        }

        private MetaEntity[] GetSortedQuestEntities()
        {
            return _questsGroup.GetEntities().OrderBy(entity => entity.claimedTime.value).ToArray();
        }

        public void OnQuestChanged(MetaEntity questEntity)
        {
            // Rows are matched by entity reference. Any entity without a row gets a new row at the
            // end, so rows added here follow arrival order, not claim time.
            QuestListElementBase questPanel = _questPanels.Find(panel => panel.QuestEntity == questEntity);

            if (questPanel != null)
            {
                // An entity that lost its Quest component loses its row.
                if (questEntity.hasQuest)
                {
                    questPanel.Refresh(questEntity);
                }
                else
                {
                    RemoveQuestPanel(questPanel);
                }
            }
            else
            {
                QuestListElementBase panel = SpawnQuestPanel();
                panel.Refresh(questEntity);
            }

            // The group count excludes entities flagged Destroy, so a just-destroyed quest frees a
            // slot.
            RefreshNextQuestPanel(_questsGroup.GetEntities().Length);
        }

        private void RefreshNextQuestPanel(int questEntitiesLength)
        {
            if (!showNextQuestLabel)
                return;

            if (questEntitiesLength < _questsConfig.maxActiveQuests)
            {
                _nextQuestPanelGO.SetActive(true);
                // Being the last sibling keeps the next-quest panel after all the quest rows.
                _nextQuestPanelGO.transform.SetAsLastSibling();
            }
            else
            {
                _nextQuestPanelGO.SetActive(false);
            }
        }

        private void RefreshQuestPanels(MetaEntity[] questEntities)
        {
            for (int i = 0; i < questEntities.Length; i++)
            {
                _questPanels[i].Refresh(questEntities[i]);
            }
        }

        private void RemoveUnusedPanels(int questsCount)
        {
            while (questsCount < _questPanels.Count)
            {
                // Trims rows from the end of the list.
                RemoveQuestPanel(_questPanels.Last());
            }
        }

        private void SpawnMissingPanels(int questsCount)
        {
            while (questsCount > _questPanels.Count)
            {
                SpawnQuestPanel();
            }
        }

        private QuestListElementBase SpawnQuestPanel()
        {
            GameObject go = _objectPoolService.Create(questPanelPrefab);
            QuestListElementBase panel = go.GetComponent<QuestListElementBase>();
            _questPanels.Add(panel);
            go.transform.SetParent(questsContainer.transform);
            // Rebuilding the position from two components sets local Z to 0, and the scale is
            // reset after reparenting.
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y);
            go.transform.localScale = Vector3.one;
            go.transform.SetAsLastSibling();
            return panel;
        }

        private void RemoveQuestPanel(QuestListElementBase panel)
        {
            _questPanels.Remove(panel);
            _objectPoolService.Destroy(panel.gameObject);
        }
    }
}
