/*
 * Shows this object when the listener component on a newly created meta entity reports a skin
 * unlock, and hides it whenever the skins window opens; the entity is destroyed with the object.
 */
using Zalvevex.Common.GUI;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.Skins
{
    public class SkinUnlockedIndicatorBehaviour : MonoBehaviour, INewUnlockedSkinListener
    {
        public Window _skinsWindow;

        MetaEntity _listenerEntity;

        [Inject]
        public void Inject(Contexts contexts)
        {
            _listenerEntity = contexts.meta.CreateEntity();
            _listenerEntity.AddNewUnlockedSkinListener(this);
            _skinsWindow.Opened.Add(Hide);
            // Starts hidden, so only an unlock arriving after injection shows it.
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

        void OnDestroy()
        {
            // The isEnabled check skips entities already destroyed elsewhere.
            if (_listenerEntity != null && _listenerEntity.isEnabled)
            {
                _listenerEntity.Destroy();
            }
            _listenerEntity = null;
        }
    }
}
