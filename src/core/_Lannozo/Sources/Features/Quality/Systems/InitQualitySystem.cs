/*
 * Runs once at start: sets the screen sleep timeout and a 60 fps target, picks a level from the
 * injected QualityConfig, and stores that level with SCRIPT as its source.
 */
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Quality
{
    public class InitQualitySystem : IInitializeSystem
    {
        private Contexts _contexts;

        [Inject]
        private readonly QualityConfig _qualityConfig;
        
        public InitQualitySystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            Screen.sleepTimeout = 30;
            Application.targetFrameRate = 60;

            QualityLevel newQualityLevel = _qualityConfig.GetQualityLevel();
            
            SetQualityLevel(newQualityLevel, QualitySource.SCRIPT);
        }

        public void SetQualityLevel(QualityLevel newLevel, QualitySource source) {
            _contexts.meta.ReplaceQualityLevel(newLevel);
            // This must follow the replace, since qualityLevelEntity is the entity the unique
            // QualityLevel was just placed on.
            _contexts.meta.qualityLevelEntity.ReplaceQualitySource(source);
        }

        
    }
}
