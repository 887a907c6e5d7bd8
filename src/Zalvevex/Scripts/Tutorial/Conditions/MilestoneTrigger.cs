/*
 * Base trigger asset that keeps a list of milestone callbacks: Init subscribes one,
 * TriggerMilestones invokes them all, and Unsubsribe removes one. Subclasses hook into game events
 * in Init and call TriggerMilestones.
 */
using System;
using Zalvevex.Common;
using Zalvevex.Effect;
using UnityEngine;

namespace Zalvevex.Tutorial
{
    public abstract class MilestoneTrigger : ScriptableObject
    {
        private BetterEvent _triggerMilestone = new BetterEvent(10);

        public virtual void Init(Contexts contexts, Action milestoneCallback)
        {
            _triggerMilestone.Add(milestoneCallback);
        }
        
        protected virtual void TriggerMilestones()
        {
            _triggerMilestone.Invoke();
        }

        public virtual void Unsubsribe(Action milestoneCallback)
        {
            _triggerMilestone.Remove(milestoneCallback);
        }
    }
}
