/*
 * Swaps the player's visible skin through the object pool and announces each swap to subscribers.
 */
using System;
using Zalvevex.Player;
using UnityEngine;
using Zenject;

namespace Zalvevex.Player
{
    public interface ISkinView
    {
        event Action<PlayerSkin, GameObject> SkinChanged;

        void ChangeSkin(PlayerSkin skin);
    }
}

namespace Zalvevex
{
    public class SkinBehaviour : MonoBehaviour, ISkinView
    {
        [Inject]
        private readonly Common.ObjectPoolService _objectPool;

        public Transform skinParent;

        public GameObject currentSkin;

        /// <summary>
        /// Starts with an empty handler, so Invoke never meets a null delegate when nobody has
        /// subscribed.
        /// </summary>
        public event Action<PlayerSkin, GameObject> SkinChanged = (a, b) => {};
        
        public void ChangeSkin(PlayerSkin skin)
        {
            if (currentSkin != null)
            {
                _objectPool.Destroy(currentSkin);
            }
            
            var local = _objectPool.Create(skin.prefab);
            // Parenting keeps the world position, then local position and rotation are zeroed. The
            // skin therefore sits exactly at skinParent, whatever transform the pooled object had
            // before.
            local.transform.SetParent(skinParent, true);
            local.transform.localPosition = Vector3.zero;
            local.transform.localRotation = Quaternion.identity;

            currentSkin = local;
            
            SkinChanged.Invoke(skin, local);
        }
    }
}
