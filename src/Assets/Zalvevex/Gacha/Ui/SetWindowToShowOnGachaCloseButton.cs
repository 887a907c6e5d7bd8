/*
 * Runs a button that, when clicked, records its assigned window with GachaUIService as the
 * previous window, which OpenPreviousWindow later reopens.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Gacha.Ui
{
	[RequireComponent(typeof(Button))]
	public class SetWindowToShowOnGachaCloseButton : MonoBehaviour
	{
		public Window window;
		
		
		[Inject]
		private readonly GachaUIService _gachUiService;
		
		private void Awake()
		{
			GetComponent<Button>().onClick.AddListener(OnButtonClick);
		}

		private void OnButtonClick()
		{
			_gachUiService.SetPreviousWindow(window);
		}
	}
}
