/*
 * Moves the spikes between three heights: the rest height read in Awake for Disable, alertYPos for
 * Alert and enabledYPos for Enable. Each move eases over one cycle time from CycleTrapService and
 * is skipped when the spikes already sit exactly at the target.
 */
using DG.Tweening;
using Zalvevex.Traps.CycleTrap;
using UnityEngine;
using Zenject;

namespace Zalvevex.Traps
{
    public class SpikeTrapBehaviour : MonoBehaviour, ITrapBehaviour
    {
        [Inject] private readonly CycleTrapService _service;
        
        public Transform spikes;

        public float
            alertYPos = -0.35f,
            enabledYPos = 0;

        private float
            _baseYPos;

        private void Awake()
        {
            // The rest height comes from where the spikes are placed in the scene, so Disable
            // returns them there.
            _baseYPos = spikes.localPosition.y;
        }

        public void Enable()
        {
            if (spikes.transform.localPosition.y == enabledYPos) return;

            spikes.DOLocalMoveY(enabledYPos, _service.CycleTime()).SetEase(Ease.InOutSine);
        }

        public void Disable()
        {
            if (spikes.transform.localPosition.y == _baseYPos) return;

            spikes.DOLocalMoveY(_baseYPos, _service.CycleTime()).SetEase(Ease.InOutSine);
        }

        public void Alert()
        {
            if (spikes.transform.localPosition.y == alertYPos) return;

            spikes.DOLocalMoveY(alertYPos, _service.CycleTime()).SetEase(Ease.InOutSine);
        }
    }
}
