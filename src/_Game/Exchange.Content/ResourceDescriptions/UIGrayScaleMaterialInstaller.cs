/*
 * Binds a material and a color under the same "unaffordable" id. Injections of either type can
 * request them by that id without clashing with other bindings of the same type.
 */
using UnityEngine;

using Zenject;

namespace Zalvevex
{
    public class UIGrayScaleMaterialInstaller : MonoInstaller
    {
        public Material grayscale;
        public Color color;

        public override void InstallBindings()
        {
            Container.BindInstance(grayscale).WithId("unaffordable");
            Container.BindInstance(color).WithId("unaffordable");
        }
    }
}
