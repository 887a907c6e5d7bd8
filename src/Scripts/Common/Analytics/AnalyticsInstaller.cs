/*
 * Binds four analytics providers to one interface, so an injected List<IAnalyticsProvider>
 * receives all of them, and AnalyticsService sends every call to each one.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Common
{
	public class AnalyticsInstaller : Installer<AnalyticsInstaller>
	{
		public override void InstallBindings()
		{
			Container.Bind<IAnalyticsProvider>().To<FabricAnswersAnalyticsProvider>().AsSingle();
			Container.Bind<IAnalyticsProvider>().To<UnityAnalyticsProvider>().AsSingle();
			Container.Bind<IAnalyticsProvider>().To<FacebookAnalyticsProvider>().AsSingle();
			Container.Bind<IAnalyticsProvider>().To<FirebaseAnalyticsProvider>().AsSingle();
			Container.Bind<AnalyticsService>().AsSingle();
		}
	}
}
