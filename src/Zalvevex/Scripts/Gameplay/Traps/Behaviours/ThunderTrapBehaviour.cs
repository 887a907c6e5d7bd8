/*
 * Enable grows the thunder's Y scale to 1 over 0.15 s after a 0.1 s delay, and Alert shows the
 * warning renderer. Disable snaps the scale to 0 and hides the warning, and Awake calls it so the
 * trap starts hidden.
 */
using DG.Tweening;
using UnityEngine;

namespace Zalvevex.Traps
{
    public class ThunderTrapBehaviour : MonoBehaviour, ITrapBehaviour
    {
        public Transform thunder;
        public MeshRenderer alert;

        private void Awake()
        {
            Disable();
        }

        public void Enable()
        {
            thunder.DOScaleY(1, 0.15f).SetDelay(0.1f).SetEase(Ease.InOutSine);
        }

        public void Disable()
        {
            thunder.DOScaleY(0, 0);
            alert.enabled = false;
        }

        public void Alert()
        {
            alert.enabled = true;
        }
    }
}
