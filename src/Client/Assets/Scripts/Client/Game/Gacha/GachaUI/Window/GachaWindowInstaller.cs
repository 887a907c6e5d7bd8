using Zalvevex.Gacha.Ui;
using Zenject;

public class GachaWindowInstaller : MonoInstaller {
    public GachaWindowBehaviour gachaWindow;

    public override void InstallBindings() {
        base.InstallBindings();
        Container.BindInstance(gachaWindow);
    }
}
