using System;
using System.Collections;
using Cinemachine;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    // Lit bonfire in slow motion: the bonfire camera takes over, time slows, the bonfire's effects run, then all returns.
    public class BonfireCameraBehaviour : MonoBehaviour
    {
        public float slowTimeScale = 0.3f;
        public float duration = 1.5f;

        [Inject(Id = "bonfire")] private readonly CinemachineVirtualCamera _camera;
        private Action _runEffects;

        public void Initialize(Action runEffects)
        {
            _runEffects = runEffects;
        }

        public void BonfireUnlocked()
        {
            StartCoroutine(SlowMotion());
        }

        private IEnumerator SlowMotion()
        {
            _camera.enabled = true;
            Time.timeScale = slowTimeScale;
            _runEffects();
            yield return new WaitForSecondsRealtime(duration);
            Time.timeScale = 1f;
            _camera.enabled = false;
        }
    }
}
