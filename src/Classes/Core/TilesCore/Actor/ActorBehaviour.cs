/*
 * Exposes its transform and game object through IActor, caching both in Awake. Calls made before
 * Awake find them null.
 */
namespace Zalvevex.Actor {
    using UnityEngine;

    public sealed class ActorBehaviour : MonoBehaviour, IActor {
        private Transform _transform;
        private GameObject _gameObject;

        private void Awake() {
            _transform = transform;
            _gameObject = gameObject;
        }

        public void SetPosition(Vector3 position) {
            // Sets the local position, so the value is relative to the parent transform.
            _transform.localPosition = position;
        }

        public void SetRotation(Vector3 forward) {
            // Setting forward derives the whole rotation from this one direction.
            _transform.forward = forward;
        }

        public GameObject GetGameObject() {
            return _gameObject;
        }

        public Transform GetTransform() {
            return _transform;
        }
    }
}
