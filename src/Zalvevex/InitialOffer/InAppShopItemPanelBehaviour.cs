/*
 * In-app shop panel that, after base setup, registers for in-app store updates; Refresh uses base
 * behaviour.
 */
using Zalvevex.Purchases;

namespace Zalvevex
{
	using Purchases.UI;

    public class InAppShopItemPanelBehaviour : ShopItemPanelBehaviour, IInAppItemListener
	{
		public override void Init (ShopItem item)
		{
			base.Init (item);
			_contexts.ui.CreateEntity ().AddInAppItemListener (this);
		}
		
		public override void Refresh()
		{
            base.Refresh();
		}
	}
}
