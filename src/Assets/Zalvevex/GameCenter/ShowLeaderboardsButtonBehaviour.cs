/*
 * Runs a button that opens the platform leaderboard window through the injected GameCenterManager
 * when clicked.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.GameCenter
{
	[RequireComponent(typeof(Button))]
	public class ShowLeaderboardsButtonBehaviour : MonoBehaviour
	{
		[Inject] private readonly GameCenterManager _gameCenterManager;

		private void Awake()
		{
			GetComponent<Button>().onClick.AddListener(OnButtonClick);
		}

		private void OnButtonClick()
		{
			_gameCenterManager.ShowLeaderboardWindow();
		}
	}
}
