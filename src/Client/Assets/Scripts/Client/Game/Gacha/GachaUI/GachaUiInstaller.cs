/*
 * Installer asset binding a single GachaUIService that remembers which window to reopen.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Gacha.Ui {
[CreateAssetMenu(menuName = "Config/Gacha/Gacha Ui installer")]
public class GachaUiInstaller : ScriptableObjectInstaller {
    public override void InstallBindings() {
        Container.Bind<GachaUIService>().AsSingle();
    }
}
}
