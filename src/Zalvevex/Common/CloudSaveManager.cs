using System;

namespace Zalvevex.Common
{
    // Tells the game that a cloud save replaced the local data, which makes it restart (CompleteCloudSaveSystem).
    public static class CloudSaveManager
    {
        public static event Action SyncedFromCloud;

        public static void CompleteSyncFromCloud()
        {
            SyncedFromCloud?.Invoke();
        }
    }
}
