/*
 * Plays a short pop-up for a neutralized hit: the object rises into place, holds for one second,
 * sinks, then runs the callback given to Show.
 */
using System;
using DG.Tweening;
using UnityEngine;

namespace Zalvevex.Combat
{
	public class FallDamageNeutralizer : MonoBehaviour, IDamageNeutralizer
	{
		Sequence           _tweener;
		Vector3            _posCache;
		TweenCallback      _destroyAction;

		void Awake()
		{
			_posCache = transform.position;
			_tweener  = DOTween.Sequence()
				.Append(transform.DOLocalMoveY(-0.4f, 0.4f).SetEase(Ease.OutBack).From())
				.AppendInterval(1)
				.AppendCallback(HideSequence)
				.SetAutoKill(false)
				.Pause();
		}

		public void Show(Action callback)
		{
			_destroyAction = callback.Invoke;
			// Restores the cached height, since the sinking tween leaves the object lowered.
			transform.position = new Vector3(transform.position.x, _posCache.y, transform.position.z);
			gameObject.SetActive(true);
			_tweener.Restart();
		}

		void HideSequence()
		{
			DOTween.Sequence()
				.Append(transform.DOLocalMoveY(-0.2f, 0.4f))
				.AppendCallback(_destroyAction)
				.SetUpdate(true).Play();
		}
	}
}
