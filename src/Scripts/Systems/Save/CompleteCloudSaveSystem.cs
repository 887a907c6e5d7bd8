/*
 * Subscribes to the static CloudSaveManager.SyncedFromCloud event between Initialize and TearDown,
 * and records each sync through SaveService. Unsubscribing in TearDown stops the static event from
 * keeping this system alive after it is torn down.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public class CompleteCloudSaveSyncSystem : IInitializeSystem, ITearDownSystem
    {
        [ Inject ] private readonly SaveService _saveService;

        public CompleteCloudSaveSyncSystem()
        {
        }

        public void Initialize()
        {
            CloudSaveManager.SyncedFromCloud += CloudSaveManager_SyncedFromCloud;
        }

        public void TearDown()
        {
            CloudSaveManager.SyncedFromCloud -= CloudSaveManager_SyncedFromCloud;
        }

        private void CloudSaveManager_SyncedFromCloud()
        {
            _saveService.SetCloudSaveComplete();
        }
    }
}
