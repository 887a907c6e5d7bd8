/*
 * Runs a button that, when clicked, asks GachaUIService to reopen the window it has recorded as
 * the previous one.
 */
using Zalvevex.GameOverWindow;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Gacha.Ui
{
	[RequireComponent(typeof(Button))]
	public class OpenPreviousGachaWindowButton : MonoBehaviour
	{
		[Inject] private readonly GachaUIService _gachaUiService;


		private void Awake()
		{
			GetComponent<Button>().onClick.AddListener(OnButtonClick);
		}

		private void OnButtonClick()
		{
			_gachaUiService.OpenPreviousWindow();
		}
	}
}
