/*
 * Makes the required Button on this object switch the game into the Gameplay state when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Button))]
    public class PlayRandomSkinButton : MonoBehaviour
    {
        [Inject] private readonly GameStateService  _gameStateService;

        [Inject] private readonly SkinConfig _skinConfig;

        void Awake()
        {
            Button button = GetComponent<Button>();
            button.onClick.AddListener(Click);
        }

        public void Click()
        {
            _gameStateService.SetState(GameState.Gameplay);
        }
    }
}
