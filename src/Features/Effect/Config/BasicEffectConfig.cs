/*
 * Lists the damage types that an effect configured by this asset protects against.
 */
using System.Collections.Generic;
using Zalvevex.Combat;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect
{
    [CreateAssetMenu(menuName = "Effect/BasicEffectConfig")]
    public class BasicEffectConfig : ScriptableObject
    {
        public List<DamageType> ProtectsFrom;
    }
}
