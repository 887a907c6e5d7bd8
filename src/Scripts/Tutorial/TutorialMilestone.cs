/*
 * Runs one tutorial milestone. Unless storage already marks it finished, it subscribes to its
 * trigger. Each firing checks all conditions, pauses the round if configured, and plays the steps
 * in order from the first unfinished one. If every step succeeds, the finished flag is saved and
 * the milestone unsubscribes; a failure only unpauses the round, leaving the milestone to try
 * again on a later firing.
 */
using Zalvevex.Common;

namespace Zalvevex.Tutorial
{
    public class TutorialMilestone
    {
        /// <summary>
        /// Filled with MilestoneName, so milestones that share a name share one stored flag.
        /// </summary>
        const string STORAGE_KEY_PATTERN = "{0}_finished";

        private readonly MilestoneConfig _config;
        private readonly IStorageService _storageService;
        
        private readonly Contexts _contexts;
        private int _nextStep;

        public bool IsFinished { get; private set; }

        public TutorialMilestone(MilestoneConfig msConfig, Contexts contexts, IStorageService storageService)
        {
            _config = msConfig;
            IsFinished = storageService.GetBool(GetStorageKey());
            // A stored finished flag skips subscribing and leaves the contexts and storage fields
            // unset.
            if (IsFinished) return;
            
            _contexts = contexts;
            _storageService = storageService;
            InitTrigger();
        }

        private void InitTrigger()
        {
            _config.Trigger.Init(_contexts, MilestoneTriggered);
        }

        public void MilestoneTriggered()
        {
            if (!ConditionsFullfilled())
                return;

            PauseGameIfNeeded();
            FindFirstStep();
            PlayNext();
        }
        
        public bool ConditionsFullfilled()
        {
            // The &= operator evaluates every condition even after one fails; an empty list counts
            // as fulfilled.
            var result = true;
            foreach (var condition in _config.Conditions)
            {
                result &= condition.IsFulfilled();
            }
            return result;
        }

        private void PauseGameIfNeeded()
        {
            if (_config.NeedsToPauseGame)
            {
                _contexts.core.isRoundPaused = true;
            }
        }
        
        private void FindFirstStep()
        {
            // The loop runs one past the end, so _nextStep becomes Steps.Count when every step is
            // finished. Example: three steps with the first two finished give 2; with all finished
            // it gives 3, and PlayNext then finishes at once.
            for (var i = 0; i <= _config.Steps.Count; i++)
            {
                _nextStep = i;
                if (i >= _config.Steps.Count || !_config.Steps[i].IsFinished)
                {
                    break;
                }
            }
        }
        
        private void PlayNext()
        {
            var next = GetNextStep();
            if (next == null)
            {
                FinishMilestone(isFinished: true);
                return;
            }
            next.Play( StepCallback );
        }

        private TutorialStep GetNextStep()
        {
            if (_nextStep < _config.Steps.Count)
            {
                return _config.Steps[_nextStep++];
            }
            return null;
        }

        private void FinishMilestone(bool isFinished)
        {
            if (isFinished)
            {
                SetAsFinished();
            }
            // Clears the round pause whether or not this milestone set it.
            _contexts.core.isRoundPaused = false;
        }
        
        private void SetAsFinished()
        {
            IsFinished = true;
            _storageService.SetBool(GetStorageKey(), true);
            _config.Trigger.Unsubsribe(MilestoneTriggered);
        }

        private void StepCallback(bool result)
        {
            if (result)
            {
                PlayNext();
            }
            else
            {
                // A failed step ends the run without saving; the next firing resumes from the
                // first unfinished step.
                FinishMilestone(isFinished: false);
            }
        }

        private string GetStorageKey()
        {
            return string.Format(STORAGE_KEY_PATTERN, _config.MilestoneName);
        }
    }
}
