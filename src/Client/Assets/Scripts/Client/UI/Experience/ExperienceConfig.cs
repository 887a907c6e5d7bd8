/*
 * Asset of experience thresholds by meta level; ExperienceService subtracts neighbouring entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Experience/Config")]
    public class ExperienceConfig : ScriptableObject
    {
        public List<int> expRequiredForLevels;
    }
}
