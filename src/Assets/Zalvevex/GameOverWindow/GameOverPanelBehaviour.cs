/*
 * Provides the base for one step of the game-over panel sequence. Each panel wraps a Window, and
 * when that window closes the panel tells its owning GameOverWindowBehaviour, which then shows the
 * next panel. InjectGameOverWindow must be called before the panel closes, or OnPanelClose has no
 * owner to notify. Subclasses decide through CanBeShown whether their step is skipped.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameOverWindow
{
	[RequireComponent(typeof(Window))]
	public abstract class GameOverPanelBehaviour : MonoBehaviour
	{
		[Inject] protected readonly Contexts _contexts;

		protected GameOverWindowBehaviour _gameOverWindow;
		protected Window            _window;

		protected virtual void Awake()
		{
			_window = GetComponent<Window>();
			_window.Closed.Add(OnPanelClose);
		}

		public void InjectGameOverWindow(GameOverWindowBehaviour gameOverWindow)
		{
			_gameOverWindow = gameOverWindow;
			// Subclasses can pass the same owner on to nested panels here.
			InjectGameOverWindowToPanels(_gameOverWindow);
		}

		public void Show()
		{
			_window.Open();
		}

		private void OnPanelClose()
		{	
			_gameOverWindow.OnPanelClose(this);
		}

		protected abstract void InjectGameOverWindowToPanels(GameOverWindowBehaviour gameOverWindow);
		
		public abstract                                                            bool CanBeShown();
	}
}
