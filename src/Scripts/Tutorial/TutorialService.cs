/*
 * Builds one TutorialMilestone per configured milestone, keyed by id, and answers whether a
 * milestone is finished. InitializeTutorialState must run before IsMilestoneFinished is called.
 */
using System.Collections.Generic;
using Zalvevex.Common;
using Zalvevex.Tutorial;
using UnityEngine;
using Zenject;

namespace Zalvevex.Tutorial
{
    public class TutorialService
    {
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly IStorageService _storageService;
        [Inject] private readonly TutorialConfig _tutConfig;

        private Dictionary<int, TutorialMilestone> _milestones;

        public void InitializeTutorialState()
        {
            _milestones = new Dictionary<int, TutorialMilestone>(_tutConfig.Milestones.Count);
            foreach (var config in _tutConfig.Milestones)
            {
                // Dictionary.Add throws if a MilestoneId repeats.
                _milestones.Add( config.MilestoneId, new TutorialMilestone(config, _contexts, _storageService) );
            }
        }
        public bool IsMilestoneFinished(int msId)
        {
            // An id with no milestone reads as not finished.
            return _milestones.ContainsKey(msId) ? _milestones[msId].IsFinished : false;
        }
    }
}
