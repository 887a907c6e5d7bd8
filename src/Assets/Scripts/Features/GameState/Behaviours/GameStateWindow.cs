/*
 * Keeps a Window component open while the game state equals openOnState, and closed otherwise.
 * Zenject calls Init, which registers the component as a game-state listener on a new meta entity
 * and stores the contexts. StateChanged handles later changes, and Start compares the current
 * state directly so the window matches a state set before registration. OnDestroy destroys the
 * listener entity.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Window))]
    public class GameStateWindow : MonoBehaviour, IGameStateListener
    {
        
        public GameState openOnState;
        private Window _window;

        private Contexts _contexts;
        private MetaEntity _listenerEntity;

        private void Awake()
        {
            _window = GetComponent<Window>();
        }

        [Inject]
        protected void Init(Contexts contexts)
        {
            _listenerEntity = contexts.meta.CreateEntity();
            _listenerEntity.AddGameStateListener(this);
            _contexts = contexts;

        }

        private void OnDestroy()
        {
            if (_listenerEntity != null)
            {
                _listenerEntity.Destroy();
                _listenerEntity = null;
            }
        }

        /// <summary>
        /// Relies on _contexts, which Init sets, so injection must happen before Start runs.
        /// </summary>
        private void Start()
        {
            // Awoken window needs to verify its state on Start due to missed event.
            if (_contexts.meta.gameState.current == openOnState && !_window.IsActive)
            {
                _window.Open();
            }

            if (_contexts.meta.gameState.current != openOnState && _window.IsActive)
            {
                _window.Close();
            }
        }

        /// <summary>
        /// Open is called even if the window is already open, but Close is called only when the
        /// window is active.
        /// </summary>
        public void StateChanged(GameState prev, GameState current)
        {
            if (current == openOnState)
            {
                _window.Open();
            }
            else
            {
                if (_window.IsActive)
                {
                    _window.Close();                    
                }
            }
        }
    }
}
