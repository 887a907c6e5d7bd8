/*
 * Writes the names of all unlocked biomes to storage whenever a meta entity gains an UnlockedBiome
 * component, then raises the meta context's save flag. The whole list is rebuilt from the live
 * group each time rather than only the new name being appended.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Board
{
    public class SaveUnlockedBiomeSystem : ReactiveSystem<MetaEntity>
    {
        private readonly List<string> _biomeBuffer;
        private readonly Contexts _contexts;
        private readonly IGroup<MetaEntity> _unlockedBiomes;
        [Inject] private readonly IStorageService _storageService;

        public SaveUnlockedBiomeSystem(Contexts contexts) : base(contexts.meta)
        {
            // This scratch list is reused across saves; 5 is only its starting capacity, and it
            // grows when more biomes are unlocked.
            _biomeBuffer = new List<string>(5);
            _contexts = contexts;
            _unlockedBiomes = _contexts.meta.GetGroup(MetaMatcher.UnlockedBiome);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.UnlockedBiome.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasUnlockedBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            SaveBiomes();
        }

        private void SaveBiomes()
        {
            _biomeBuffer.Clear();

            foreach (MetaEntity e in _unlockedBiomes)
            {
                string biomeName = e.unlockedBiome.value.name;
                _biomeBuffer.Add(biomeName);
            }

            // With three unlocked entities, the stored list holds three names in group order and
            // replaces the earlier list under this key.
            _storageService.SetStringList("tbs.meta.unlockedBiomes", _biomeBuffer);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
