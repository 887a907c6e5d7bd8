/*
 * Makes a UI Button switch the game to the state set in destinationState when clicked, through the
 * injected GameStateService. RequireComponent ensures the Button exists for Awake to hook.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Button))]
    public class GameStateButton : MonoBehaviour
    {
        [Inject]
        private readonly GameStateService _gameStateService;
        public GameState destinationState;

        private void Awake()
        {
            Button button = GetComponent<Button>();
            button.onClick.AddListener(Click);
        }

        public void Click()
        {
            _gameStateService.SetState(destinationState); 
        }
    }
}
