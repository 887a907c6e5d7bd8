/*
 * Selection behaviour that hides and shows an element again when the swiper selection changes, and
 * swaps its content through UpdateCallback while the element is out of view.
 */
using DG.Tweening;
using Zalvevex.UI.Ingame;
using UnityEngine;

namespace Zalvevex.UI.Carousel
{
	public class AnimatedSwiperElementSelectedBehaviour<T> : SwiperElementSelectedBehaviour<T>
	{
		public float delay;
		public float endYValue;
		public RectTransform animatedTransform;
		public CanvasGroup canvas;
	    
		protected float _startYValue;
		private Sequence _tween;

		protected override void Awake()
		{
			_startYValue = animatedTransform.anchoredPosition.y;
			base.Awake();
			SetupSequence();
		}

		private void SetupSequence()
		{
			_tween = DOTween.Sequence();
			// With delay 0.1, the element slides and fades out from 0.1 to 0.45 s, the callback
			// fires at 0.45 s, and the element returns from 0.45 to 0.8 s. The sequence runs on
			// unscaled time and is kept paused so it can be reused. It relies on _startYValue
			// being set before this method runs.
			_tween
				.Insert(0 + delay, animatedTransform.DOAnchorPosY(endYValue, 0.35f).SetEase(Ease.InBack))
				.Insert(0 + delay, canvas.DOFade(0, 0.35f))
				.InsertCallback(0 + delay + 0.35f, () => { UpdateCallback(); })
				.Insert(0 + delay + 0.35f, animatedTransform.DOAnchorPosY(_startYValue, 0.35f).SetEase(Ease.OutBack))
				.Insert(0 + delay + 0.35f, canvas.DOFade(1, 0.35f))
				.SetUpdate(true)
				.SetAutoKill(false)
				.Pause();
		}

		protected override void Refresh(T selected)
		{
			base.Refresh(selected);

			// Restart plays the sequence from its beginning, even if an earlier run is still
			// midway.
			_tween.Restart(true);
		}
	    
		protected virtual void UpdateCallback() { }
		
		protected override void DefaultSelected() { UpdateCallback(); }
	}
}
