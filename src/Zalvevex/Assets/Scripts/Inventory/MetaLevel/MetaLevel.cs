/*
 * Declares the meta level components and the LevelUp request flag, and groups the level systems.
 * The systems run in the order they are added, so a level-up is logged to analytics before
 * listeners are told in the same execution.
 */
using Zalvevex.Analytics;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Inventory.MetaLevel
{
    [Meta]     [Unique] public class MetaLevelComponent        : IComponent { public Common.SecureInt value;      }
    /// <summary>
    /// After one request, oldLevel and newLevel can differ by more than one.
    /// </summary>
    [Meta]     [Unique] public class MetaLevelChangedComponent : IComponent { public int     oldLevel; public int newLevel; }
	[Meta] public class MetaLevelListenerComponent 	: IComponent { public IMetaLevelListener listener; }

    [Meta]     [Unique] public class PlayerReadyToLevelUpComponent : IComponent { }
    [Requests] [Unique] public class LevelUpComponent : IComponent { }

    public class MetaLevelSystem : InjectableFeature 
    {
        public MetaLevelSystem(Contexts contexts)
        {
            Add(new InitMetaLevelSystem(contexts));
            Add(new FlagPlayerLevelUpReadySystem(contexts));
            Add(new MetaLevelUpSystem(contexts));
            Add(new AnalyticsLogLevelUpSystem(contexts));
            Add(new NotifyMetaLevelListenersSystem(contexts));
        }
    }
}
