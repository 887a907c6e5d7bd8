/*
 * Lets a UI button set the purchase screen name: on click, the name assigned in the inspector
 * replaces ScreenOnPurchase, which later purchase events are tagged with.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class ChangePurchaseScreenBehaviour : MonoBehaviour
	{
		public string screenName;

		private Button _button;

		[Inject]
		private readonly Contexts _contexts;

		private void Awake()
		{
			this._button = base.GetComponent<Button>();
			// Without a Button on the same object, nothing is hooked up.
			if (this._button != null)
			{
				this._button.onClick.AddListener(new UnityAction(this.ChangeScreenName));
			}
		}

		private void ChangeScreenName()
		{
			this._contexts.analytics.ReplaceScreenOnPurchase(this.screenName);
		}
	}
}
