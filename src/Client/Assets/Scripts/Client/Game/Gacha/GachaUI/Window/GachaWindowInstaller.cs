/*
 * Registers the gacha window assigned in the inspector with the Zenject container so other classes
 * can have it injected.
 */
using Zalvevex.Gacha.Ui;
using Zenject;

public class GachaWindowInstaller : MonoInstaller {
    public GachaWindowBehaviour gachaWindow;

    public override void InstallBindings() {
        Container.BindInstance(gachaWindow);
    }
}
