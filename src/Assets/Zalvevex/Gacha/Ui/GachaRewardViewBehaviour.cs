/*
 * Runs the reward window's continue button, which resets the meta gacha state to None, removes the
 * gacha reward from the gacha state entity and closes the attached Window.
 */
using UnityEngine;
using Zalvevex.Common.GUI;
using Zenject;
using UnityEngine.UI;
using TMPro;

namespace Zalvevex.Gacha.Ui
{
	[RequireComponent(typeof(Window))]
	public class GachaRewardViewBehaviour : MonoBehaviour
	{
		public Button _continueButton;
		public TextMeshProUGUI _skinNameLabel;
		public GameObject _isNewElement;
		
		[Inject]
		private Contexts _contexts;
		
		private Window _window;
		
		/// <summary>
		/// Zenject calls this injection method after the fields are injected, so the click handler
		/// is registered only once _contexts is available.
		/// </summary>
		[Inject]
		public void Init()
		{
			_continueButton.onClick.AddListener(ContinueButtonClicked);
			_window = GetComponent<Window>();
		}

		private void ContinueButtonClicked()
		{
			_contexts.meta.ReplaceGachaState(GachaState.None);
			_contexts.meta.gachaStateEntity.RemoveGachaReward();
			
			_window.Close();
		}
	}
}
