/*
 * Shows and hides a UI panel through its CanvasGroup and passes per-frame update callbacks down a
 * tree of nested windows. Each window subscribes to the nearest ancestor Window, or to the
 * UpdateManager when it has none. It forwards ticks to its own subscribers only while it is
 * visible, so a hidden window silences every window below it. Open and Close switch interactivity,
 * raycasts and alpha together, fire Opened or Closed, and then run the optional animation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Common.GUI {
    [RequireComponent(typeof(CanvasGroup))]
    public sealed class Window : MonoBehaviour, IUpdateable {
        public CanvasGroupAnimation openAnimation;
        public CanvasGroupAnimation closeAnimation;

        private CanvasGroup _canvasGroup;
        private GraphicRaycaster _raycaster;

        private List<IUpdateable> _updateListeners;
        [Inject] UpdateManager _updateManager;
        bool _initialized;

        void Awake() {
            Init();
        }

        /// <summary>
        /// Runs from injection or from Awake, whichever comes first; the _initialized flag makes
        /// the second call do nothing.
        /// </summary>
        [Inject]

        void Init() {
            if (_initialized) return;

            _canvasGroup = GetComponent<CanvasGroup>();
            _raycaster = GetComponent<GraphicRaycaster>();

            if (openAnimation != null) openAnimation.Initialize(_canvasGroup);
            if (closeAnimation != null) closeAnimation.Initialize(_canvasGroup);

            FindParentUpdateManager();
            _initialized = true;
        }

		private void FindParentUpdateManager() {
            Window parent = null;
            // The search starts at the parent because GetComponentInParent also checks the object
            // itself and would find this window.
            if(transform.parent!=null){
                parent = transform.parent.GetComponentInParent<Window>();
            }

            if (parent != null) {
                parent.Subscribe(this);
                return;
            }

            _updateManager.Subscribe(this);
		}

		public BetterEvent Opened = new BetterEvent(10);
		public BetterEvent Closed = new BetterEvent(10);

		public void Open() {
			SetActive(true);

			if(openAnimation != null) {
				openAnimation.Animate(_canvasGroup);
			}
		}

		public void Close() {
			SetActive(false);

			if(closeAnimation != null) {
				closeAnimation.Animate(_canvasGroup);
			}
		}

		/// <summary>
		/// Visibility is read from alpha, so any alpha above zero counts as active.
		/// </summary>
		public bool IsActive {
			get { return _canvasGroup.alpha > 0.0f; }
		}

		private void SetActive(bool isActive) {
			_canvasGroup.interactable = isActive;
			_canvasGroup.blocksRaycasts = isActive;
			_canvasGroup.alpha = isActive ? 1.0f : 0.0f;

			if(_raycaster != null) {
				_raycaster.enabled = isActive;
			}
			(isActive ? Opened : Closed).Invoke();
		}

		#region IUpdateable

		public void UpdateCallback() {
			if(!IsActive || _updateListeners == null )
				return;

			// Listeners must not subscribe or unsubscribe from inside their callback, because
			// changing a List during foreach throws.
			foreach(IUpdateable updateable in _updateListeners) {
				updateable.UpdateCallback();
			}
		}

		public void Subscribe(IUpdateable updateListener) {
			if(_updateListeners == null) {
				_updateListeners = new List<IUpdateable>();
			}

			_updateListeners.Add(updateListener);
		}

		public void Unsubscribe(IUpdateable updateListener) {
			if(_updateListeners == null)
				return;

			_updateListeners.Remove(updateListener);
		}

		#endregion
	}
}
