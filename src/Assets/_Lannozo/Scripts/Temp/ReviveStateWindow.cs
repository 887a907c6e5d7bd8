/*
 * Opens or closes its Window to follow the meta-context revive state, keeping it open while that
 * state equals openOnState. Injection runs Init, which registers this object as a revive-state
 * listener on a new meta entity and stores the contexts. Start then matches the window to the
 * state already current, so Start depends on Init having run first. Later changes arrive through
 * OnReviveStateChanged.
 */
using Zalvevex.Common.GUI;
using Zalvevex.Revive;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [RequireComponent( typeof( Window ) )]
    public class ReviveStateWindow : MonoBehaviour, IReviveStateListener
    {
        public ReviveState openOnState;
        public ReviveBiomeProgressView progress;

        private Window _window;
        private Contexts _contexts;

        private void Awake()
        {
            _window = GetComponent<Window>();
        }

        [ Inject ]
        protected void Init( Contexts contexts )
        {
            contexts.meta.CreateEntity()
               .AddReviveStateListener( this );

            _contexts = contexts;
        }

        private void Start()
        {
            if (_contexts.meta.reviveState.current == openOnState && !_window.IsActive)
            {
                _window.Open();
            }

            if (_contexts.meta.reviveState.current != openOnState && _window.IsActive )
            {
                _window.Close();
            }
        }

        public void OnReviveStateChanged( ReviveState reviveState )
        {
            if (reviveState == openOnState)
            {
                _window.Open();

                // Entering ModalDisplayed also shows the biome progress view.
                if ( reviveState == ReviveState.ModalDisplayed )
                {
                    progress.Show();
                }
            }
            else
            {
                // CountdownPaused leaves the window as it is, so pausing does not close it.
                if ( reviveState == ReviveState.CountdownPaused )
                {
                    return;
                }

                if (_window.IsActive)
                {
                    _window.Close();
                }
            }
        }
    }
}
