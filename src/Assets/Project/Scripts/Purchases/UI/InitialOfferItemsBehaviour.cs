/*
 * Shows the contents of an initial offer: a coin amount and, optionally, a skin with perks, name,
 * rarity and a live 3D preview. The preview is a render texture from the model maker. Its camera
 * is switched on and off with the parent window's open and closed events, so it renders only while
 * the window is visible. Only one render texture is held, and it is replaced when new items are
 * set.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Skins;
using Zalvevex.Common.GUI;
using Zalvevex.UI;
using Zenject;

namespace Zalvevex.Purchases.UI
{
	public class InitialOfferItemsBehaviour : MonoBehaviour
	{
		[Inject] readonly SkinsService _skinsService;
		[Inject] readonly ModelRenderTextureMaker _modelRenderTextureMaker;
		
		public Image goldImage;
		public TextMeshProUGUI goldLabel;
		public ShopSkinPerksBehaviour perksBehaviour;
		public TextMeshProUGUI skinName;
		public TextMeshProUGUI skinRarity;
		public RawImage skinImage;

		private TextColorTween skinRarityColor;
		private RenderTexture _renderTexture;
		private Window _parentWindow;
		
		private void Awake()
		{
			// Requires a Window on this object or an ancestor; the subscriptions below depend on
			// it.
			_parentWindow = GetComponentInParent<Window>();
			_parentWindow.Opened.Add(OnParentWindowOpened);
			_parentWindow.Closed.Add(OnParentWindowClosed);

			skinRarityColor = skinRarity.GetComponent<TextColorTween>();
		}

		private void OnParentWindowClosed()
		{
			SetRenderTextureCamerasActive(false);
		}

		private void OnParentWindowOpened()
		{
			SetRenderTextureCamerasActive(true);
		}

		private void SetRenderTextureCamerasActive(bool active)
		{
			// Nothing is toggled until SetItems has created a texture.
			if (_renderTexture != null)
			{
				_modelRenderTextureMaker.SetCameraActive(active, _renderTexture);
			}
		}
			
		
		public void SetItems(CurrencyItem currencyItem, SkinItem skinItem)
		{
			// Uses TextMeshPro's formatted SetText, so the amount is written into {0} without
			// building a string.
			goldLabel.SetText("{0}<sprite name=coin>", (float) currencyItem.value);

			// A null skin leaves all skin fields and any previous preview unchanged.
			if (skinItem != null)
			{
				PlayerSkin skin = skinItem.skin;
				perksBehaviour.Init(skin.skinPerks);
				skinName.SetText(_skinsService.GetLocalizedSkinName(skin));
				Rarity rarity = _skinsService.GetRarityMap(skin);
				skinRarity.SetText(_skinsService.GetLocalizedRarity(rarity));
				skinRarityColor.SetColor(rarity.colors);
				
				if (_renderTexture != null)
				{
					// The previous texture is released before a new one is requested, so only one
					// preview is kept per panel.
					_modelRenderTextureMaker.RemoveTexture(_renderTexture);
				}
				
				// The preview is 512 by 512; its fourth argument is passed to the model maker as
				// given.
				_renderTexture = _modelRenderTextureMaker.GetRenderTexture(skinItem.skin.prefab, 512, 512, "Idle1");
				skinImage.texture = _renderTexture;
				
				// New cameras follow the window's current state, so setting items while it is
				// closed does not start rendering.
				SetRenderTextureCamerasActive(_parentWindow.IsActive);
			}
		}
	}
}
