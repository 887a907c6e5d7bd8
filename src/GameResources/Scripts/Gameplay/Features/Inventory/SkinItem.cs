/*
 * An inventory item that, when received, unlocks its assigned skin through the injected skins
 * service.
 */
using Zenject;
using Zalvevex.Inventory.Skins;

namespace Zalvevex.Inventory
{
    [UnityEngine.CreateAssetMenu(menuName = "Inventory/Skin Item")]
    public class SkinItem : Item
    {
        public PlayerSkin skin;

        [Inject] protected readonly SkinsService _service;

        public override void Receive()
        {
	        _service.UnlockSkin(skin);
        }
    }
}
