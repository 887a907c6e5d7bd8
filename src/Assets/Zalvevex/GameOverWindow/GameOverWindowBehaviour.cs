/*
 * Runs the game-over flow as an ordered list of panels. When the window opens, it shows the first
 * panel whose CanBeShown returns true, and each panel's close moves on to the next panel that can
 * be shown. After the last panel it records a run end with TDService and switches to
 * onExitDestinationState, clearing the per-run flags. Start passes this object to every panel so
 * their closes report back here.
 */
using System.Collections.Generic;
using Code.GameStates;
using Zalvevex.Analytics.TreasureData;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using UnbiasedTimePlugin;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameOverWindow
{
	[RequireComponent(typeof(Window))]
	public class GameOverWindowBehaviour : MonoBehaviour
	{
		public List<GameOverPanelBehaviour> panelsFlow;
		public GameState                    onExitDestinationState;

		[Inject] private readonly GameStateService          _gameStateService;
		[Inject] private readonly Contexts                  _contexts;
		[Inject] private readonly TDService                 _tdService;

		private Window _window;
		private bool _hasWatchedAd = false;
		private bool _hasShownCompletedQuests = false;

		public bool HasWatchedAd
		{
			get { return _hasWatchedAd; }
			set { _hasWatchedAd = value; }
		}

		public bool HasShownCompletedQuests
		{
			get { return _hasShownCompletedQuests; }
			set { _hasShownCompletedQuests = value; }
		}


		private void Awake()
		{
			_window = GetComponent<Window>();
			_window.Opened.Add(OnWindowOpened);
			_window.Closed.Add(OnWindowClosed);
		}

		private void Start()
		{
			InjectSelfToPanels();
		}

		public void OnPanelClose(GameOverPanelBehaviour panel)
		{
			// If the panel is not in the list, IndexOf returns -1, so the next index is 0 and the
			// flow starts over. A panel at index 1 closing moves on to index 2.
			int nextPanelIndex = panelsFlow.IndexOf(panel) + 1;
			TryToShowNextPanel(nextPanelIndex);
		}

		private void TryToShowNextPanel(int nextPanelIndex)
		{

			if (nextPanelIndex < panelsFlow.Count)
			{
				GameOverPanelBehaviour panel = panelsFlow[nextPanelIndex];

				if (panel.CanBeShown())
				{

					ShowPanel(panel);
				}
				else
				{
					// Panels that cannot be shown are skipped recursively. With 3 panels, if index
					// 1 cannot be shown, index 2 is tried next, and index 3 equals Count, which
					// ends the flow.
					TryToShowNextPanel(nextPanelIndex + 1);
				}
			}
			else
			{
				_tdService.CreateRunEnd();
				ChangeState();
			}
		}

		private void ChangeState()
		{
			_gameStateService.SetState(onExitDestinationState);

			// The flags are cleared after the state change, so the next game-over starts with both
			// flags false.
			_hasWatchedAd = false;
			_hasShownCompletedQuests = false;
		}

		private void ShowPanel(GameOverPanelBehaviour panel)
		{
			panel.Show();
		}

		private void InjectSelfToPanels()
		{
			foreach (GameOverPanelBehaviour panel in panelsFlow)
			{
				panel.InjectGameOverWindow(this);
			}
		}

		private void OnWindowClosed()
		{
		}

		private void OnWindowOpened()
		{
			TryToShowNextPanel(0);

			// This runs after the flow has started, so if no panel can be shown, the state has
			// already changed before the time is recorded.
			_contexts.meta.ReplaceLastTimeQuestsVisibleDate(UnbiasedTime.Instance.Now());
		}
	}
}
