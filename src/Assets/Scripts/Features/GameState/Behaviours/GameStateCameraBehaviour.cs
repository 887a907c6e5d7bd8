/*
 * Enables a Cinemachine virtual camera while the game state is one of those in activeStates, and
 * disables it for any other state. Zenject calls Init, which registers the component as a
 * game-state listener on a new meta entity. StateChanged then toggles the camera on each change,
 * and OnDestroy destroys that listener entity.
 */
using System.Collections.Generic;
using Cinemachine;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class GameStateCameraBehaviour : MonoBehaviour, IGameStateListener
    {
        public List<GameState> activeStates;
        private CinemachineVirtualCamera _camera;
        private MetaEntity _listenerEntity;

        private void Awake()
        {
            _camera = GetComponent<CinemachineVirtualCamera>();   
        }

        [Inject]
        protected void Init(Contexts contexts)
        {
            _listenerEntity = contexts.meta.CreateEntity();
            _listenerEntity.AddGameStateListener(this);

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
        /// Only the new state is checked. The camera is enabled even if it is already on, and
        /// disabled only if it is currently on.
        /// </summary>
        public void StateChanged(GameState prev, GameState current)
        {
            if (activeStates.Contains(current))
            {
                _camera.enabled = true;
            }
            else
            {
                if (_camera.enabled)
                {
                    _camera.enabled = false;
                }
            }
        }
    }
}
