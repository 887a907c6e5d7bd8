/*
 * Zenject installer asset. It binds the TreasureData settings by id, the event builder services
 * and TDService as singletons, and MobileTDProvider as the ITDProvider.
 */
namespace Zalvevex.Analytics.TreasureData {
    using UnityEngine;
    using Zenject;

    [CreateAssetMenu(menuName = "Config/TreasureDataInstaller")]
    public class TreasureDataInstaller : ScriptableObjectInstaller {
        /// <summary>
        /// These ids must match the Inject Id strings in MobileTDProvider character for character,
        /// or its string fields cannot be resolved.
        /// </summary>
        private const string TableNameId = "tdTableName";
        private const string DBNameId = "tdDBName";
        private const string TDApiKeyId = "tdAPiKey";

        public string liveTableName;
        public string devTableName;
        public string dbName;
        public string apiKey;

        public override void InstallBindings() {
            BuildIds();
            BindBuilders();
            Container.Bind<TDService>().AsSingle();
            BuildProviders();
        }

        private void BuildIds() {
            Container.BindInstance(dbName).WithId(DBNameId);
            Container.BindInstance(apiKey).WithId(TDApiKeyId);
        }

        private void BindBuilders() {
            Container.Bind<TDSessionEventBuilderService>().AsSingle();
            Container.Bind<TDAdEventBuilderService>().AsSingle();
            Container.Bind<TDPurchaseEventBuilderService>().AsSingle();
            Container.Bind<TDRunEndEventBuilderService>().AsSingle();
            Container.Bind<TDOnboardingEventBuilderService>().AsSingle();
        }

        private void BuildProviders() {
            // liveTableName is bound as the one table name the provider writes every event to.
            Container.BindInstance(liveTableName).WithId(TableNameId);
            // NonLazy creates the provider when the container starts rather than on first request.
            Container.Bind<ITDProvider>().To<MobileTDProvider>().AsSingle().NonLazy();
        }
    }
}
