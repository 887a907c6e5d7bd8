/*
 * Unique meta component that holds the list of NoSpawnZone values.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using Entitas.Unity;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;
using Strict;
using UnityEngine;
using Random = UnityEngine.Random;
using Zenject;

namespace Zalvevex.Board {
    [Meta]
    [Unique]
    public class GlobalZoneIntervalSpawnConditionComponent : IComponent {
        public List<NoSpawnZone> values;
    }
}
