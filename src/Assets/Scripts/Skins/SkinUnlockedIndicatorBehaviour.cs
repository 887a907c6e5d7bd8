using Zalvevex.Common.GUI;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.Skins
{
    public class SkinUnlockedIndicatorBehaviour : MonoBehaviour, INewUnlockedSkinListener
    {
        public Window _skinsWindow;

        [Inject]
        public void Inject(Contexts contexts)
        {
            contexts.meta.CreateEntity().AddNewUnlockedSkinListener(this);
            _skinsWindow.Opened.Add(Hide);
            Hide();
        }

        public void OnSkinUnlocked(PlayerSkin skin)
        {
            gameObject.SetActive(true);
        }

        void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
