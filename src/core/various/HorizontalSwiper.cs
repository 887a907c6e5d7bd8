/*
 * Runs a horizontal carousel: it lays pooled elements out in a row, scrolls them from keyboard,
 * touch or code, and snaps them back onto grid positions. PopulateContainer clears the row and
 * creates one element per data item from the pool, placing element i at positionDifference * i and
 * selecting the first. Each Update either continues an automatic centering move, started by
 * CenterSwiperOnObject, MoveAllLeft or MoveAllRight, or handles input. For input, a scroll speed
 * is set, clamped, applied and decayed, and once no input is held the elements ease to their
 * snapped targets. Whichever element's target is the origin becomes selected and raises
 * GameObjectSelected.
 */
using System;
using System.Collections.Generic;
using Zalvevex.Common;
using Zalvevex.UI.Carousel;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class HorizontalSwiper : MonoBehaviour
    {
        public CarouselElement element;
        public GameObject currentlySelectedGameObject;


        [Header("Swiper Variables")]
        [Tooltip("Defines the difference between objects in swiper.")]
        public Vector3 positionDifference;
        public BetterEvent<GameObject> GameObjectSelected = new BetterEvent<GameObject>(10);
        /// <summary>
        /// Raised at the start of each snap cycle and on each programmatic centering;
        /// HorizontalSwiperSoundsController plays its clip from it.
        /// </summary>
        public BetterEvent SwiperMoved = new BetterEvent(10);
        public Camera assosiatedCamera;

        /// <summary>
        /// Set only when a touch begins inside the central screen region; drags and releases of
        /// other touches are ignored.
        /// </summary>
        protected bool correctTap;

        protected List<GameObject> _container;
        protected List<Vector3> _targetPositionsForObjects;
        protected float _snapTimer;
        protected float _previousInputPosition;
        protected float _inputPositionCurrent;
        protected bool _scolledWheel;
        protected float _currentScrollSpeed;
        /// <summary>
        /// Keeps SnapObjects from raising SwiperMoved more than once until input is released again
        /// or a centering move starts.
        /// </summary>
        protected bool _eventSent;
        protected bool _allowedToMove = false;
        protected bool _isMovingAutomatically;
        protected bool _isInstantMove;
        /// <summary>
        /// Remaining x distance of an automatic centering move, started as the negative of the
        /// target's local x so that the target ends at the origin.
        /// </summary>
        protected float _targetDiastnce = 0f;

        protected static RenderTexture _renderTexture;

        [Range(0, 10)]
        public float scrollSpeed = 2f;
        public bool interactable = true;


        [Header("Swiper Options")]
        [Tooltip("Makes Swiper decelerate over time.")]
        public bool keepVelocity = true;

        [Tooltip("The more sustain there it, the slower the deceleration will be.")]
        [Range(0.1f, 0.9f)]
        public float veclocitySustainRate = 0.7f;

        public bool useRenderTexture;
        public RenderTexture SwiperRenderTexture;

        [Header("Swiper Controls")]
        public bool allowKeyboard = true;

        public KeyCode keyboardLeftKey = KeyCode.LeftArrow;

        public KeyCode keyboardRightKey = KeyCode.RightArrow;
        public bool allowMouse = true;
        public bool allowTouch = true;

        /// <summary>
        /// Swiping right moves toward lower indices, so the selection must not be the first
        /// element; IndexOf gives -1 with no selection, which also yields false.
        /// </summary>
        protected bool CanSwipeRight => _container.IndexOf(currentlySelectedGameObject) > 0;

        /// <summary>
        /// Swiping left moves toward higher indices, so the selection must not be the last element.
        /// </summary>
        protected bool CanSwipeLeft => (_container.IndexOf(currentlySelectedGameObject) < _container.Count - 1);

        [Inject] protected ObjectPoolService _poolService;

        public void PopulateContainer(List<ScriptableObject> elementsForContainer)
        {
            // Falls back to the child CarouselElement template when none is assigned.
            if (element == null)
            {
                element = GetComponentInChildren<CarouselElement>();
            }

            // The lists are created on first population, because EraseContainer below needs both
            // to exist.
            if (_container == null)
            {
                _container = new List<GameObject>();
            }

            if (_targetPositionsForObjects == null)
            {
                _targetPositionsForObjects = new List<Vector3>();
            }

            EraseContainer();

            foreach (var data in elementsForContainer)
            {
                // Each item gets a pooled copy of the template, which receives its data and this
                // transform; SettleObjectsInContainer parents and positions the copies afterwards.
                var instance = _poolService.Create(element.gameObject);
                instance.GetComponent<CarouselElement>().SetData(data, transform);

                _container.Add(instance.gameObject);
            }

            SettleObjectsInContainer();
        }

        protected void EraseContainer()
        {
            for (int i = 0; i < _container.Count; i++)
            {
                Destroy(_container[i]);
            }
            // Both lists are cleared together so that index i in _container and
            // _targetPositionsForObjects keeps referring to the same element.
            _container.Clear();
            _targetPositionsForObjects.Clear();
        }

        protected void SettleObjectsInContainer()
        {
            for (int i = 0; i < _container.Count; i++)
            {
                _container[i].transform.parent = gameObject.transform;

                // Element i starts i steps along positionDifference; with step (2,0,1), element 2
                // sits at (4,0,2), and its snapped target is that same point.
                _container[i].transform.localPosition = (positionDifference * i);
                _targetPositionsForObjects.Add(GetTargetPointForObject(_container[i].transform.localPosition));
            }

            // The first element starts selected because it sits at the origin, and an empty row
            // selects nothing.
            currentlySelectedGameObject = _container.Count > 0 ? _container[0] : null;
        }

        /// <summary>
        /// Snaps a position to the nearest whole step along x by rounding its ratio to
        /// positionDifference.x, scaling the step by that count and making z non-negative. For step
        /// (2,0,1), x = 4.9 gives 2.45, rounded to 2, so (4,0,2); x = -3.1 gives -1.55, rounded to
        /// -2, so (-4,0,2). A zero x step maps every position to the origin.
        /// </summary>
        private Vector3 GetTargetPointForObject(Vector3 objectPosition)
        {
            if (Math.Abs(positionDifference.x) > 0f)
            {
                float requiredMultibple = objectPosition.x / positionDifference.x;
                var roundedMultiple = (int)Math.Round(requiredMultibple, 0);

                var targetPositionInContainer = positionDifference * roundedMultiple;

                targetPositionInContainer = new Vector3(targetPositionInContainer.x, targetPositionInContainer.y, Mathf.Abs(targetPositionInContainer.z));
                return targetPositionInContainer;
            }
            else
            {
                return new Vector3(0f, 0f, 0f);
            }
        }

        private void UpdateTargetPositions()
        {
            for (int i = 0; i < _container.Count; i++)
            {
                _targetPositionsForObjects[i] = GetTargetPointForObject(_container[i].transform.localPosition);

                // The element whose target is the origin is the centred one; selecting it only
                // when it changes keeps GameObjectSelected from firing every frame.
                if (_targetPositionsForObjects[i] == Vector3.zero && currentlySelectedGameObject != _container[i])
                {
                    currentlySelectedGameObject = _container[i];
                    GameObjectSelected.Invoke(currentlySelectedGameObject);
                }
            }
        }

        void Awake()
        {
            // Takes the child template whatever the inspector holds, prewarms the pool with 10
            // copies and then hides the template so that only pooled instances show.
            element = GetComponentInChildren<CarouselElement>();
            _poolService.Prewarm(element.gameObject, 10);

            element.gameObject.SetActive(false);

            // Only when none is assigned, a 1024x1024 ARGB32 target with a 24-bit depth buffer and
            // 4x antialiasing is created, and the associated camera renders into it.
            if (useRenderTexture && SwiperRenderTexture == null)
            {
                SwiperRenderTexture = new RenderTexture(1024, 1024, 24, RenderTextureFormat.ARGB32)
                {
                    antiAliasing = 4
                };
                assosiatedCamera.targetTexture = SwiperRenderTexture;
            }
        }

        void Update()
        {
            if (interactable)
            {
                // An automatic centering move takes over from input until it finishes.
                if (_isMovingAutomatically)
                {
                    UpdatePositionsOverTime();
                }
                else
                {
                   HandleMovement();
                }
            }
        }

        private void HandleMovement()
        {
            if (allowKeyboard)
            {
                if (Input.GetKey(keyboardLeftKey))
                {
                    // Keyboard speed is a per-frame amount scaled by deltaTime; if both keys are
                    // held, the right key wins because it is checked last.
                    _currentScrollSpeed = -scrollSpeed * Time.deltaTime;
                }

                if (Input.GetKey(keyboardRightKey))
                {
                    _currentScrollSpeed = scrollSpeed * Time.deltaTime;
                }

                // Releasing either key restarts the snap easing and lets SwiperMoved fire again.
                if (Input.GetKeyUp(keyboardLeftKey) || Input.GetKeyUp(keyboardRightKey))
                {
                    _snapTimer = 0f;
                    _eventSent = false;
                }
            }

            if (allowTouch && Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // Touches that begin in the outer quarter on either side, or in the outer
                    // fifth at the top or bottom, are ignored, so only the central 50% by 60% area
                    // starts a drag. The early return also skips this frame's movement and
                    // snapping.
                    if (Input.GetTouch(0).position.x <= Screen.width * 0.25f)
                    {
                        return;
                    }

                    if (Input.GetTouch(0).position.x >= Screen.width * 0.75f)
                    {
                        return;
                    }

                    if (Input.GetTouch(0).position.y <= Screen.height * 0.2f)
                    {
                        return;
                    }

                    if (Input.GetTouch(0).position.y >= Screen.height * 0.8f)
                    {
                        return;
                    }
                    correctTap = true;
                }

                if (Input.GetTouch(0).phase == TouchPhase.Moved && correctTap)
                {
                    // Drag speed is normalized by screen width: a 20-pixel move on a 1000-pixel
                    // screen with scrollSpeed 2 at 60 fps gives 20*2*(1/60)/1000*100 ≈ 0.067.
                    _currentScrollSpeed = ((Input.GetTouch(0).deltaPosition.x * scrollSpeed * Time.deltaTime) / Screen.width) * 100;
                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended && correctTap)
                {
                    _snapTimer = 0f;
                    _eventSent = false;
                    correctTap = false;
                }
            }

            // Speeds between 0.01 and zero leave _allowedToMove unchanged, so a decaying glide
            // keeps moving until the speed reaches exactly zero.
            if (Mathf.Abs(_currentScrollSpeed) > 0.01f)
            {
                _allowedToMove = true;
            }
            else if (_currentScrollSpeed == 0)
            {
                _allowedToMove = false;
            }

            MoveObjects();
            DecelerateSpeed();

            // Snapping runs only while no arrow key, left mouse button, touch or scroll-wheel
            // input is active.
            if (!Input.GetKey(keyboardLeftKey) &&
                !Input.GetKey(keyboardRightKey) &&
                !Input.GetMouseButton(0) &&
                Input.touchCount == 0 &&
                Input.GetAxis("Mouse ScrollWheel") == 0)
            {
                SnapObjects();
            }
        }

        private void SnapObjects()
        {
            // With keepVelocity, snapping waits until the glide has decayed to exactly zero.
            if (keepVelocity && Math.Abs(_currentScrollSpeed) > 0)
            {
                return;
            }

            // The growing timer is the Lerp fraction, so easing speeds up and lands exactly on the
            // targets once the accumulated time reaches one second.
            _snapTimer += Time.deltaTime;

            for (int i = 0; i < _container.Count; i++)
            {
                _container[i].transform.localPosition = Vector3.Lerp(_container[i].transform.localPosition, _targetPositionsForObjects[i], _snapTimer);
            }

            if (!_eventSent && currentlySelectedGameObject != null)
            {
                _eventSent = true;
                SwiperMoved.Invoke();
            }
        }

        private void MoveObjects()
        {
            if (_currentScrollSpeed == 0)
            {
                return;
            }

            // Movement is limited to 0.4 of a step per frame in either direction.
            if (_currentScrollSpeed > 0.4f)
            {
                _currentScrollSpeed = 0.4f;
            }
            if (_currentScrollSpeed < -0.4f)
            {
                _currentScrollSpeed = -0.4f;
            }

            // Bounds are checked on the first element. For 5 elements 2 units apart, leftward
            // scrolling stops once its x is below (5-0.95)*-2 = -8.1, just after the last element
            // passes the origin. Rightward scrolling stops once it is beyond 0.1.
            if (_currentScrollSpeed < 0)
            {
                if (_container[0].transform.localPosition.x < (_container.Count - 0.95f) * -positionDifference.x)
                    return;
            }
            if (_currentScrollSpeed > 0)
            {
                if (_container[0].transform.localPosition.x > positionDifference.x * 0.05f)
                    return;
            }

            foreach (GameObject instanceObject in _container)
            {
                if (_allowedToMove)
                {
                    // Translate works in world space, so the step's x is applied along world x.
                    instanceObject.transform.Translate(positionDifference.x * _currentScrollSpeed, 0, 0, Space.World);
                }

                // Depth follows |x| scaled by the step's z/x ratio, so elements recede the farther
                // they are from the centre; with step (2,0,1), an element at x = -3 gets z = 1.5.
                instanceObject.transform.localPosition = new Vector3(instanceObject.transform.localPosition.x, instanceObject.transform.localPosition.y, Mathf.Abs(instanceObject.transform.localPosition.x) * (positionDifference.z / positionDifference.x));
            }

            UpdateTargetPositions();
        }

        /// <summary>
        /// Shifts every element by a fixed world-space x distance and applies the same depth rule
        /// as MoveObjects. It then refreshes targets and selection, with no speed clamp or bounds
        /// check.
        /// </summary>
        private void MoveAllObjects(float distance)
        {
            foreach (GameObject instanceObject in _container)
            {
                instanceObject.transform.Translate(distance, 0, 0, Space.World);
               
                instanceObject.transform.localPosition = new Vector3(instanceObject.transform.localPosition.x, instanceObject.transform.localPosition.y, Mathf.Abs(instanceObject.transform.localPosition.x) * (positionDifference.z / positionDifference.x));
            }

            UpdateTargetPositions();
        }

        private void DecelerateSpeed()
        {
            // Without keepVelocity the speed is cleared each frame, so the row moves only in
            // frames where input supplies a speed.
            if (!keepVelocity)
            {
                _currentScrollSpeed = 0f;
            }
            else
            {
                // Speed decays geometrically: at 0.7 a speed of 0.4 becomes 0.28, then 0.196 and
                // so on, and it is zeroed once it is at or below 0.001.
                if (Math.Abs(_currentScrollSpeed) > 0.001f)
                {
                    _currentScrollSpeed *= veclocitySustainRate;
                }
                else
                {
                    _currentScrollSpeed = 0;
                }
            }
        }

        public GameObject GetCurrentlySelectedObject()
        {
            // Unity's object truth test also turns a destroyed object into null.
            return currentlySelectedGameObject ? currentlySelectedGameObject : null;
        }

        public GameObject[] GetAllObjects()
        {
            return _container.ToArray();
        }

        /// <summary>
        /// Starts an automatic move that brings the given element to x = 0 over the following
        /// frames, or in one frame when instant. SwiperMoved fires immediately, and the snap that
        /// ends a gradual move can fire it again.
        /// </summary>
        public void CenterSwiperOnObject(GameObject objectBeToCenter, bool instant = false)
        {
            _eventSent = false;
            SwiperMoved.Invoke();
            _targetDiastnce = -objectBeToCenter.transform.localPosition.x;
            _isInstantMove = instant;
            _isMovingAutomatically = true;
        }

        public void MoveAllRight()
        {
            if (CanSwipeRight)
            {
                CenterSwiperOnObject(_container[_container.IndexOf(currentlySelectedGameObject) - 1]);
            }
        }

        public void MoveAllLeft()
        {
            if (CanSwipeLeft)
            {
                CenterSwiperOnObject(_container[_container.IndexOf(currentlySelectedGameObject) + 1]);
            }
        }

        void UpdatePositionsOverTime()
        {
            if (_isMovingAutomatically)
            {
                // Each frame covers a fraction of the remaining distance: with scrollSpeed 2 at 60
                // fps the fraction is 5*2/60 ≈ 0.167, so 6 units left moves 1 and leaves 5.
                var distanceToBeMoved = Mathf.Lerp(0f, _targetDiastnce, Time.deltaTime * 5f * scrollSpeed);

                if (_isInstantMove)
                {
                    MoveAllObjects(_targetDiastnce);
                    _isMovingAutomatically = false;
                }
                else
                {

                    MoveAllObjects(Mathf.Lerp(0f, _targetDiastnce, Time.deltaTime * 5f * scrollSpeed));

                    // The move finishes once the remaining distance minus this step rounds to zero
                    // or less at two decimals, or the fraction reaches one; the row then snaps to
                    // its grid targets.
                    if (Math.Round(Math.Abs(_targetDiastnce) - Math.Abs(distanceToBeMoved), 2) <= 0d)
                    {
                        SnapObjects();
                        _isMovingAutomatically = false;
                    }
                    else
                    {
                        _targetDiastnce -= distanceToBeMoved;
                    }
                }
            }
        }
    }
}
