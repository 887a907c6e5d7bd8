/*
 * Runs the 3-2-1 countdown shown after the pause window closes. When the count ends, it clears the
 * core RoundPaused flag, shows the pause button again and hides itself. Both tweens are built once
 * in Awake, kept alive, and restarted for each countdown.
 */
using DG.Tweening;
using Zalvevex.Common;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Round
{
    [RequireComponent( typeof( CanvasGroup ) )]
    public class UnpauseCountdownView : MonoBehaviour
    {
        [ Inject ] protected readonly Contexts _contexts;

        public TextMeshProUGUI label;
        public GameObject pauseButton;

        private CanvasGroup _canvas;
        private Sequence _countdownTween;
        private Tweener _punchTween;
        private int countdownValue;

        /// <summary>
        /// This value is read only when Awake builds the sequence, so changing it later does not
        /// alter the timing.
        /// </summary>
        public float numbersInterval = 0.8f;

        private int CountdownValue
        {
            get => countdownValue;
            set
            {
                countdownValue = value;
                // Each new number also replays the punch-scale effect on the label.
                label.SetText( "{0}", value );
                _punchTween.Restart();
            }
        }

        private void Awake()
        {
            CreateTween();
            _canvas = GetComponent<CanvasGroup>();
            // The view starts hidden until the sequence's first callback shows it.
            _canvas.SetActive( false );
        }

        private void CreateTween()
        {
            // Shows 3 at once, then 2 and 1 one interval apart, and unpauses one interval after 1,
            // which is 2.4 s in total at the default 0.8. SetUpdate(true) runs the sequence on
            // unscaled time, which it needs because the game is at time scale 0.
            _countdownTween = DOTween.Sequence()
               .AppendCallback( ShowLabel )
               .AppendInterval( numbersInterval )
               .AppendCallback( () => { CountdownValue = 2; } )
               .AppendInterval( numbersInterval )
               .AppendCallback( () => { CountdownValue = 1; } )
               .AppendInterval( numbersInterval )
               .AppendCallback( UnpauseGame )
               .SetUpdate( true )
               .SetAutoKill( false )
               .Pause();

            _punchTween = label.transform.DOPunchScale( new Vector3( 0.1f, 0.1f, 0.1f ), 0.2f, 5, 0.2f )
               .SetUpdate( true )
               .SetAutoKill( false )
               .Pause();
        }

        private void ShowLabel()
        {
            _canvas.SetActive( true );
        }

        public void StartUnpauseCountdown()
        {
            // The value is set before restarting so the label already reads 3 when ShowLabel
            // reveals it.
            CountdownValue = 3;

            _countdownTween.Restart();
        }

        private void UnpauseGame()
        {
            _contexts.core.isRoundPaused = false;
            pauseButton.SetActive( true );
            _canvas.SetActive( false );
        }
    }
}
