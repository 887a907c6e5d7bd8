/*
 * SetCloudSaveComplete records a finished cloud sync by creating a new meta entity with that flag
 * set, so each call adds another flagged entity.
 */
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class SaveService
    {
        private readonly Contexts _contexts;

        public SaveService( Contexts contexts )
        {
            _contexts = contexts;
        }

        public void SetCloudSaveComplete()
        {
            MetaEntity cloudFlagEntity = _contexts.meta.CreateEntity();
            cloudFlagEntity.flagCloudSaveSyncCompleted = true;
        }
    }
}
