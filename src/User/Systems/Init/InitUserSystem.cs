/*
 * Loads the persisted user id during initialization. If the id is missing or empty, a new GUID is
 * generated and stored so later launches reuse it. The id is then placed on a new meta-context
 * entity, which requires the storage service to be injected before Initialize runs.
 */
using Entitas;

using System;

using Zalvevex.Common;

using Zenject;

namespace Zalvevex.User
{
    public class InitUserSystem : IInitializeSystem
    {
        const string UserIdKey = "tbs.meta.userId";

        readonly Contexts _contexts;

        public InitUserSystem(Contexts contexts)
        {
            _contexts  = contexts;
        }
  
        [Inject]
        readonly IStorageService _storage;
        
        public void Initialize()
        {
            // Defaults to null when the key is absent, so a missing value and an empty value are
            // handled the same way.
            var userId = _storage.GetString(UserIdKey, null);

            CheckUserId(ref userId);
                                             
            _contexts.meta
                     .CreateEntity()
                     .AddUserId(userId);
        }

        void CheckUserId(ref string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                userId = Guid.NewGuid().ToString();
                
                // Persists the new id right away so the next run reads it back and does not
                // generate another one.
                _storage.SetString(UserIdKey, userId);
            }
        }
    }
}
