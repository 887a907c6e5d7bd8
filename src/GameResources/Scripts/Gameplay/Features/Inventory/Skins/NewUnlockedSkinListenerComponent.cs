/*
 * Meta component that holds a listener object, which is notified when a skin is unlocked.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Inventory.Skins
{
    [Meta]
    public class NewUnlockedSkinListenerComponent : IComponent
    {
        public INewUnlockedSkinListener listener;
    }
}
