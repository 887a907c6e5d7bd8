/*
 * Editor asset describing one tutorial milestone: its id, a name used to store its finished flag,
 * its ordered steps, conditions that must all hold, and the trigger that prompts the check.
 */
using System.Collections.Generic;
using Zalvevex.Conditions;
using UnityEngine;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Tutorial Milestone")]
    public class MilestoneConfig : ScriptableObject
    {
        [Header("Keep it unique! If two MS' are ready, one with lower Id will be fired")]
        public int MilestoneId;

        public string MilestoneName;
        public List<TutorialStep> Steps;
        public List<Condition> Conditions;
        
        [Header("When Trigger is invoked, conditions are checked")]
        public MilestoneTrigger Trigger;
        
        public bool NeedsToPauseGame; // whether it blocks player's movement until tutorial finishes
    }
}
