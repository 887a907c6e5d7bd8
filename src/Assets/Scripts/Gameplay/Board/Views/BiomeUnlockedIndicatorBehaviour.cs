/*
 * Starts hidden and shows this game object when a new biome is unlocked. Opening the biomes window
 * hides it again. It registers as a listener on a fresh meta entity during injection.
 */
using Zalvevex.Common.GUI;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class BiomeUnlockedIndicatorBehaviour : MonoBehaviour, INewUnlockedBiomeListener
    {
        public Window _biomesWindow;

        [Inject]
        public void Inject(Contexts contexts)
        {
            contexts.meta.CreateEntity().AddNewUnlockedBiomeListener(this);
            _biomesWindow.Opened.Add(Hide);
            Hide();
        }

        public void OnNewBiomeUnlocked(Biome biome)
        {
            gameObject.SetActive(true);
        }

        private void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
