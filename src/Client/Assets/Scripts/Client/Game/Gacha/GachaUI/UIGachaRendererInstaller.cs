/*
 * Scene installer that makes the assigned UIGachaRenderer instance available for injection.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Gacha {
public class UIGachaRendererInstaller : MonoInstaller {
    public UIGachaRenderer uiGachaRenderer;

    public override void InstallBindings() {
        Container.BindInstance(uiGachaRenderer);
    }
}
}
