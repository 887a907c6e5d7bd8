/*
 * Runs a separate gacha scene with its own camera, which replaces the main camera while the scene
 * is shown. PlayFall plays the falling capsule, with a shadow scale tween and a blob fade
 * sequence, and PlayOpen plays the opening and then spawns a pooled skin prefab under skinPosition
 * after one second. Awake builds the tweens once, keeps them alive and paused so they can be
 * restarted on each use, and then hides the scene. Each SetActive call returns any spawned skin to
 * the pool and cancels a pending delayed spawn.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using Zalvevex.Common;
using Zenject;


namespace Zalvevex
{
	public class UIGachaRenderer : MonoBehaviour
	{
		public                    SpriteRenderer shadow;
		public                    Transform      skinPosition;
		public                    SpriteRenderer blobSprite;
		public                    Camera         cam;


		private Animator _animator;
		private Tween    _shadowTween;
		private Sequence _blobSequence;
		private GameObject _spawnedSkin;

		private Camera _mainCamera;

		[Inject]
		private ObjectPoolService _objectPoolService;


		void Awake()
		{
			_mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
			_animator = GetComponentInChildren<Animator>();
			// From() makes the shadow grow from scale 0 to its current scale over 0.2 s. Turning
			// auto-kill off keeps the tween alive so PlayFall can Restart it each time.
			_shadowTween = shadow.transform.DOScale(0, .2f)
				.From()
				.SetAutoKill(false)
				.Pause();

			CreateSequence();

			SetActive(false);
		}


		void CreateSequence()
		{
			_blobSequence = DOTween.Sequence();
			_blobSequence.AppendInterval(.3f);
			// After a 0.3 s pause the blob fades in from alpha 0 to its authored alpha with an
			// OutBack ease.
			_blobSequence.Append(blobSprite.DOFade(0, 2).From().SetEase(Ease.OutBack));
			// The blob then pulses between its authored alpha and 0.9 every 2 s, and int.MaxValue
			// loops make this run in practice until the sequence is stopped or restarted.
			_blobSequence.Append(blobSprite.DOFade(.9f, 2).SetLoops(int.MaxValue, LoopType.Yoyo));
			_blobSequence.SetAutoKill(false).Pause();
		}


		public void SpawnSkin(PlayerSkin skin)
		{
			_spawnedSkin = _objectPoolService.Create(skin.prefab);
			// Passing true finds the Animator even when it sits on an inactive child of the pooled
			// prefab.
			_spawnedSkin.GetComponentInChildren<Animator>(true).SetInteger("idleId", skin.idleId);
			var tSkin = _spawnedSkin.transform;
			// Pooled objects can come back with the transform of an earlier use, so position,
			// scale and rotation are reset after parenting to sit exactly on skinPosition.
			tSkin.SetParent(skinPosition.transform);
			tSkin.localPosition = Vector3.zero;
			tSkin.localScale = Vector3.one;
			tSkin.localRotation = Quaternion.identity;
		}

		private void DestroySkin()
		{
			// This cancels a delayed spawn still waiting in the coroutine from PlayOpen, so no
			// skin appears after the scene has been hidden or reset.
			StopAllCoroutines();
			if (_spawnedSkin == null)
				return;
			
			_objectPoolService.Destroy(_spawnedSkin);
			_spawnedSkin = null;	
		}


		public void SetActive(bool value)
		{
			_animator.gameObject.SetActive(value);
			cam.gameObject.SetActive(value);
			DestroySkin();
			
			// Showing the scene disables the main camera, and hiding it enables the main camera
			// again and turns off the gacha camera.
			if (value)
				_mainCamera.gameObject.SetActive(false);
			else
			{
				_mainCamera.gameObject.SetActive(true);
				cam.gameObject.SetActive(false);
			}
		}

		
		public void PlayFall()
		{
			_animator.SetTrigger(AnimationKey.GatchaFall);
			_shadowTween.Restart();
			_blobSequence.Restart();
		}

		public void PlayOpen(PlayerSkin skin)
		{
			// Playing at normalized time 0 on layer 0 starts the open clip from the beginning,
			// even if it is already playing.
			_animator.Play(AnimationKey.GatchaOpen, 0, 0);
			// The skin appears 1 second after the open animation starts.
			StartCoroutine(SpawnSkin(1, skin));
		}

		IEnumerator SpawnSkin(float delay, PlayerSkin skin)
		{
			yield return new WaitForSeconds(delay);
			SpawnSkin(skin);
		}
	}
}
