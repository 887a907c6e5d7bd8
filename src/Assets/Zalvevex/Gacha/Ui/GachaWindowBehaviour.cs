/*
 * Runs the gacha window and registers itself on UI entities as both the reward view and the
 * show-gacha listener. ShowGachaWindow starts a purchase of the configured gacha item, and
 * ShowSkinReward stores the won skin, fills the info panel and opens the window. When the window
 * opens, the renderer scene is activated, the fall is played and the tap-to-open label starts
 * pulsing. The first tap plays the open animation and reveals the skin info. A later tap closes
 * the window only after closeAfterOpeningDelay seconds, clearing the gacha state and returning to
 * the previous window.
 */
using Code.GameStates;
using DG.Tweening;
using Zalvevex.Common.GUI;
using Zalvevex.Gacha.Ui.Animations;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using UnityEngine.UI;
using Zenject;
using TMPro;

namespace Zalvevex.Gacha.Ui
{
	[RequireComponent(typeof(Window))]
	public class GachaWindowBehaviour : MonoBehaviour, IGachaRewardView, IShowGachaWindowListener
	{
		public                    float   closeAfterOpeningDelay;
		public                    Button  openButton;
		public                    TextMeshProUGUI tapToOpenLabel;
		
		
		private                   Window  _window;
		private                   PlayerSkin _skin;
		
		[Inject] private          Contexts         _contexts;
		[Inject] private          UIGachaRenderer         _uiGachaRenderer;
		[Inject] private readonly GachaUIService   _gachaUiService;
		[Inject] private readonly GachaConfig      _gachaConfig;
		[Inject] private readonly Purchases.PurchasesService _purchasesService;

		private SkinInfoBehaviour _skinInfoBehaviour;
		private Sequence _infoLabelSequence;
		private Tween _skinInfoTween;

		private bool _isGachaOpened;
		private float openTime;
		private bool CanBeClosed
		{
			// For example, if the capsule opened at time 10 with a delay of 2, taps close the
			// window only from time 12 on.
			get { return openTime + closeAfterOpeningDelay <= Time.time; }
		}

		void Awake()
		{
			_window = GetComponent<Window>();
			_window.Opened.Add(OnWindowOpened);
			_window.Closed.Add(OnWindowClosed);

			var uiEntity = _contexts.ui.CreateEntity();
			uiEntity.AddGachaRewardView(this);
			_contexts.ui.CreateEntity().AddShowGachaWindowListener(this);
			
			openButton.onClick.AddListener(OnOpenClick);

			_infoLabelSequence = DOTween.Sequence()
				.AppendInterval(2).Append(tapToOpenLabel.DOFade(0, 1.5f).From())
				.Append(tapToOpenLabel.DOFade(.1f, 1.5f).SetLoops(int.MaxValue, LoopType.Yoyo).SetEase(Ease.InOutSine))
				.SetAutoKill(false).Pause();

			_skinInfoBehaviour = GetComponentInChildren<SkinInfoBehaviour>();
			_skinInfoTween = _skinInfoBehaviour.transform.DOScale(0, .3f).From().SetEase(Ease.OutBack).SetAutoKill(false).Pause();
		}


		private void OnOpenClick()
		{
			if (!_isGachaOpened)
			{
				_uiGachaRenderer.PlayOpen(_skin);
				_isGachaOpened = true;
				// Restart(true, 1) replays the info pop-in with a 1 s delay, so it appears
				// together with the skin that PlayOpen spawns after 1 s.
				_skinInfoTween.Restart(true, 1);
				// Rewind stops the pulsing tap label and returns it to its start state.
				_infoLabelSequence.Rewind();
				openTime = Time.time;
			}
			else if (CanBeClosed)
			{
				_contexts.meta.ReplaceGachaState(GachaState.None);
				_contexts.meta.gachaStateEntity.RemoveGachaReward();
				_window.Close();
				_gachaUiService.OpenPreviousWindow();	
			}
		}


		private void OnWindowClosed()
		{			
			_uiGachaRenderer.SetActive(false);
		}

		private void OnWindowOpened()
		{
			// This is reset on every open, so the first tap of each showing opens the capsule
			// instead of closing the window.
			_isGachaOpened = false;
			_uiGachaRenderer.SetActive(true);
			_uiGachaRenderer.PlayFall();
			_infoLabelSequence.Restart();
			_skinInfoTween.Rewind();
		}



		public void ShowSkinReward(PlayerSkin skin, bool isNew)
		{
			_skin = skin;
			_skinInfoBehaviour.Init(skin, isNew);
			_window.Open();
		}

		public void ShowGachaWindow()
		{
			// The purchase is started with null for both callbacks.
			_purchasesService.TryToPurchaseItem(_gachaConfig.gachaShopItem, null, null);
		}
	}
}
