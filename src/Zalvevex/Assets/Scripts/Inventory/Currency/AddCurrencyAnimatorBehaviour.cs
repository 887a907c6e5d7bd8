/*
 * Animates a currency gain on a UI counter. When the gain is positive, Show places a "+N" label
 * and the particle system at the click source or at a default point. It then restarts a DOTween
 * sequence that was built once in Awake: particles fly to endPosition through MoveParticles, the
 * label fades and rises, and this object shakes. At the same time, ProgressValue waits and then
 * counts the shown number up to the new total.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Entitas.Unity;
using TMPro;
using Zalvevex.Common;

namespace Zalvevex.Inventory.Currency
{
	[RequireComponent(typeof(MoveParticles))]
	public class AddCurrencyAnimatorBehaviour : MonoBehaviour
	{
		[Header("References")]
		public ParticleSystem particle;
		public Transform defaultStartPosition;
		public Transform endPosition;
		public TextMeshProUGUI valueLabel;
		public TextMeshProUGUI deltaLabel;

		[Header("Timings")]
		public float movementDuration = 0.25f;
		public float startDelay = 0.5f;
		public float labelDuration = 0.5f;
		public float shakeDuration = 0.6f;

		[Header("Sounds")]
		public AudioClip clipCount;
		public AudioClip clipEnd;
		public float clipVolume = 0.3f;

		Color _labelDefaultColor;

	    Vector3 _startPosition;
		Transform _particleSystemTransform;
		Transform _deltaLabelTransform;
		Transform _transform;

		Sequence _sequence;
		Camera _particleCamera;
		MoveParticles _moveParticles;

		/// <summary>
		/// Holds the last value written to the label. Play starts its next count from here, not
		/// from its startValue argument.
		/// </summary>
		int _displayedValue;

		public int DisplayedValue
		{
			set
			{
				_displayedValue = value;
				valueLabel.SetText("{0}", value);
			}
		}

		/// <summary>
		/// Starts currency addition.
		/// </summary>
		public void Play(int startValue, int endValue, Transform clicksource)
		{
			// Stops a count still running from an earlier Play, so that two coroutines don't write
			// to the label. Particle coroutines on MoveParticles keep running.
			StopAllCoroutines();

			var r = endValue - startValue;
			var totalTime = 0.3f;

			if (r > 0)
			{
				Show(r, clicksource);
				// Counting waits until the label has risen. With startDelay 0.5 and labelDuration
				// 0.5, a gain of 50 starts counting after 1 s and reaches the total 0.3 s later.
				totalTime = startDelay + labelDuration;
			}

			StartCoroutine(ProgressValue(_displayedValue, endValue, 0.3f, totalTime));
		}

		void Awake()
		{
			_deltaLabelTransform = deltaLabel.transform;
			_transform = transform;
			_particleSystemTransform = particle.transform;

			deltaLabel.gameObject.SetActive(false);

			// A scene object named UIParticlesCamera with a Camera must exist; Show projects
			// through this camera.
			_particleCamera = GameObject.Find("UIParticlesCamera").GetComponent<Camera>();
			_moveParticles = GetComponent<MoveParticles>();

			_labelDefaultColor = deltaLabel.color;

			CreateSequence();
		}

		void CreateSequence()
		{
			_sequence = DOTween.Sequence();

			// Particles start 0.02 s before the label begins to fade in.
			_sequence.InsertCallback(startDelay - 0.02f, EmitParticles);

			// The fade-in tween is kept alive and paused. This lets the sequence restart it, and
			// later play it backwards to fade the label out.
			var fadeTween = DOTween.To(() => deltaLabel.color, v => { deltaLabel.color = v; }, _labelDefaultColor, 0.3f).SetAutoKill(false).Pause();
			_sequence.InsertCallback(startDelay, () => { fadeTween.Restart(); });

			// The label drifts up 15 units, then speeds up over 100 more units as it leaves.
			_sequence.Insert(startDelay, _deltaLabelTransform.DOLocalMoveY(15, labelDuration - 0.1f).SetRelative().SetEase(Ease.OutSine));
			_sequence.Insert(startDelay + labelDuration - 0.1f, _deltaLabelTransform.DOLocalMoveY(100, 0.5f).SetRelative().SetEase(Ease.InCubic));
			_sequence.InsertCallback(startDelay + labelDuration, () => { fadeTween.PlayBackwards(); });

			_sequence.Insert(startDelay + labelDuration, _transform.DOShakePosition(shakeDuration, new Vector3(0, 5f, 0), 30));

			// The sequence is kept alive and paused so Show can restart it for every gain. The
			// timings are read only here.
			_sequence.SetAutoKill(false);
			_sequence.Pause();
		}

		// Event that performs the particles animation.
		void EmitParticles()
		{
			particle.Play();
			_moveParticles.DoMove(_particleSystemTransform.position, endPosition.position);
		}

		// Activates the particle system and makes it play the pouring animation.
		void Show(int deltaValue, Transform source = null)
		{
			if (_sequence != null)
			{
				_sequence.Pause();
			}

			deltaLabel.color = new Color(_labelDefaultColor.r, _labelDefaultColor.g, _labelDefaultColor.b, 0);

			//Добавляемый label показывается там, где определён source, иначе в позиции по умолчанию
			_startPosition = source != null
				? _deltaLabelTransform.parent.InverseTransformPoint(source.position)
				: _deltaLabelTransform.parent.InverseTransformPoint(defaultStartPosition.position);

			deltaLabel.text = string.Format("+{0}", deltaValue);
			deltaLabel.gameObject.SetActive(true);

			_particleSystemTransform.localPosition = _startPosition;

			Vector2 pointInRect;
			// The particle position is projected to the screen with the particle camera. It is
			// then mapped into the label parent's rectangle with the root canvas camera, so the
			// label appears over the particles.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(_deltaLabelTransform.parent as RectTransform, _particleCamera.WorldToScreenPoint(_particleSystemTransform.position), deltaLabel.canvas.rootCanvas.worldCamera, out pointInRect);
			_deltaLabelTransform.localPosition = pointInRect;

			_sequence.Restart();
		}

		//Анимация счётчика, добавленное количество монет добавляется к текущему количеству на монетнице
		IEnumerator ProgressValue(int startValue, int endValue, float duration, float delay)
		{
			yield return new WaitForSeconds(delay);

			float startTime = Time.realtimeSinceStartup;

			do
			{
				// Uses unscaled real time. Mathf.Lerp clamps t, so a count from 100 to 150 shows
				// 125 halfway through.
				var t = (Time.realtimeSinceStartup - startTime) / duration;

				DisplayedValue = Mathf.FloorToInt(Mathf.Lerp(startValue, endValue, t));

				yield return null;
			} while (Time.realtimeSinceStartup < startTime + duration);

			// The loop stops on time, not on value, so the exact total is written last.
			DisplayedValue = endValue;
		}
	}
}
