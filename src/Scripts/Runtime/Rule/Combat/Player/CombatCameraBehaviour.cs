/*
 * Shakes the attached camera whenever an enemy or the player is killed. On Awake it registers
 * itself by creating two listener entities, which the notify systems reach through their listener
 * groups.
 */
using DG.Tweening;
using Zalvevex.Player;
using UnityEngine;
using Zenject;

namespace Zalvevex.Combat
{
    [RequireComponent(typeof(Camera))]
    public class CombatCameraBehaviour : MonoBehaviour, IEnemyKilledListener, IPlayerKilledListener
    {
        private Camera _camera;

        [Inject] private readonly Contexts _contexts;

        private void Awake()
        {
            _camera = GetComponent<Camera>();

            _contexts.core.CreateEntity().AddEnemyKilledListener(this);
            _contexts.core.CreateEntity().AddPlayerKilledListener(this);
        }

        public void OnEnemyKilled(CoreEntity enemy, DamageType damageType)
        {
            CameraShake();
        }

        public void OnPlayerKilled(DamageType damageType)
        {
            CameraShake();
        }

        private void CameraShake()
        {
            // DOTween shake lasting 0.25 seconds, with a strength of 0.15 and a vibrato of 25.
            _camera.DOShakePosition(0.25f, 0.15f, 25);    
        }
    }
}
