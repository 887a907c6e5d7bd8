/*
 * When any collider enters the trigger and FirstRunService reports a first run, this calls
 * FirstBonfireUnlocked with this game object; otherwise nothing happens.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class FirstBonfireTriggerBehaviour : TriggerBehaviour
    {
        [Inject] private readonly FirstRunService _service;

        protected override void OnTriggerEnter(Collider other)
        {
            if (_service.IsFirstRun != false)
            {
                _service.FirstBonfireUnlocked(gameObject);
            }
        }
    }
}
