/*
 * Editor asset listing every milestone that the tutorial service builds.
 */
using System.Collections.Generic;
using Zalvevex.Tutorial;
using UnityEngine;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Config/Tutorial Config")]
    public class TutorialConfig : ScriptableObject
    {
        public List<MilestoneConfig> Milestones;
    }
}
