/*
 * At startup, reads the saved meta level under the key that MetaLevelUpSystem writes, or uses 1
 * when nothing is stored. The value becomes the unique MetaLevel component.
 */
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.MetaLevel
{
    /// <summary>
    /// Инициализирует уровень игрока.
    /// </summary>
    public class InitMetaLevelSystem : IInitializeSystem
    {
        readonly          Contexts          _contexts;
        [Inject] readonly IStorageService   _storageService;
        
        public InitMetaLevelSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
	        var metaLevel = new SecureInt(_storageService.GetInt("tbs.meta.metaLevel", 1));
            _contexts.meta.ReplaceMetaLevel(metaLevel);
        }
    }
}
