/*
 * Installer asset that binds the gacha config and a single GachaService. It also queues the gacha
 * shop item for injection.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex {
[CreateAssetMenu(menuName = "Config/Gacha/Gacha installer")]
public class GachaInstaller : ScriptableObjectInstaller {
    public Gacha.GachaConfig gachaConfig;

    public override void InstallBindings() {
        Container.BindInstance(gachaConfig).AsSingle();
        Container.Bind<Gacha.GachaService>().AsSingle();

        Container.QueueForInject(gachaConfig.gachaShopItem.item);
    }
}
}
