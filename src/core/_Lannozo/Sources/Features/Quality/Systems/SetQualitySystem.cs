/*
 * Applies each QualityLevel change to Unity's quality settings.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.Quality
{
    public class SetQualitySystem : ReactiveSystem<MetaEntity>
    {

        public SetQualitySystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.QualityLevel);
        }

        protected override bool Filter(MetaEntity entity) {
            return entity.hasQualityLevel;
        }

        protected override void Execute(List<MetaEntity> entities) {
            // QualityLevel is unique, so the first entity is enough. The enum value minus one is
            // clamped to 0–4; for example, 3 maps to 2, 0 to 0 and 7 to 4.
            int qualityLevel = (int)entities[0].qualityLevel.value;
            QualitySettings.SetQualityLevel(Mathf.Clamp(qualityLevel - 1, 0, 4));
        }
    }
}
