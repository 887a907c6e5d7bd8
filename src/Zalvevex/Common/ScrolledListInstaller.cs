using Zalvevex.Common.GUI;
using Zenject;

namespace Zalvevex.Common
{
    // The GUI services that windows, modals and scrolled lists use.
    public class ScrolledListInstaller : Installer<ScrolledListInstaller>
    {
        public override void InstallBindings()
        {
            Container.BindInstance(UpdateManager.Instance);
            Container.Bind<WindowsHistoryService>().AsSingle();
            Container.Bind<ModalService>().AsSingle();
        }
    }
}
