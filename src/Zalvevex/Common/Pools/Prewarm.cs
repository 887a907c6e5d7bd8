/*
 * Serializable prewarm entries and the asset that lists them; PrewarmAssetsSystem passes a
 * PrewarmConfig to ObjectPoolService.Prewarm.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Common
{
    [Serializable]
    public class Prewarm
    {
        public GameObject prefab;
        public int count;
        public bool changeParentOnDisable = true;
    }
    
    [CreateAssetMenu(menuName = "Config/Prewarm Config")]
    public class PrewarmConfig : ScriptableObject
    {
        public List<Prewarm> list;
    }
}
