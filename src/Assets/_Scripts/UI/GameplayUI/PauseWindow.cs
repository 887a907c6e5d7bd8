/*
 * Ties the pause Window to the round pause. Opening the window hides the top bar, sets the core
 * RoundPaused flag and hides the pause button. Closing it shows the top bar and hands over to the
 * countdown view, which clears the flag later.
 */
using Entitas;
using Zalvevex.Common.GUI;
using Zalvevex.TopBar;
using UnityEngine;
using Zenject;

namespace Zalvevex.Round
{
    [RequireComponent( typeof( Window ) )]
    public class PauseWindow : MonoBehaviour
    {
        [ Inject ] protected readonly Contexts _contexts;

        [ Inject ] private readonly TopBarService _topBarService;

        public GameObject pauseButton;
        public UnpauseCountdownView countdownView;

        private Window _window;

        private void Awake()
        {
            _window = GetComponent<Window>();
            _window.Opened.Add( PauseGame );
            // Closing does not unpause directly; UnpauseCountdownView clears the flag when its
            // count ends.
            _window.Closed.Add( UnpauseGame );
        }

        private void UnpauseGame()
        {
            _topBarService.ShowTopBar();
            countdownView.StartUnpauseCountdown();
        }

        public void PauseGame()
        {
            _topBarService.HideTopBar();
            SetPause( true );
        }

        private void SetPause( bool val )
        {
            _contexts.core.isRoundPaused = val;
            pauseButton.SetActive( !val );
        }
    }
}
