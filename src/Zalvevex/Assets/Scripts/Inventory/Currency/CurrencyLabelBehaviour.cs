/*
 * Shows the player's currency and animates gains. Awake registers this object as a
 * currency-changed listener entity, so _contexts must be injected before Awake runs. When the
 * currency changes, a queued request whose target equals the new total turns the change into
 * particles, a floating "+N" label, a counting number and a shake. If there is no such request,
 * the text is set at once.
 */
using Zalvevex.Common;
using Zalvevex.UI;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
	public class CurrencyLabelBehaviour : MonoBehaviour, ICurrencyChangedListener
	{
		public TextMeshProUGUI label;
		public Transform particlesTarget;
		public GameObject splitMagnetParticlesPrefab;
		public GameObject floatingLabelPrefab;
		public ShakeRectBehaviour shakeRectBehaviour;
		public ProgressValueBehaviour progressValue;
		public GameObject bgWithButton;
		public GameObject bgWithoutButton;

		[Inject] readonly Contexts          _contexts;
		[Inject] readonly AnimateCurrencyGainedService _animateCurrencyGainedService;
		[Inject] readonly ObjectPoolService _objectPoolService;

		void Awake()
		{
			var e = _contexts.meta.CreateEntity();
			e.AddCurrencyChangedListener(this);

			SetShopButtonVisibility(false);
		}

		void Start()
		{
			label.SetText(_contexts.meta.currency.value.ToString());
		}

		public void OnCurrencyChanged (int oldValue, int newValue)
		{
			// The matched request is removed. A later change to the same total is shown without
			// animation unless a new request is queued.
			var animRequest = _animateCurrencyGainedService.GetRequest(newValue);

			if (animRequest != null)
			{
				PlayParticles(animRequest);
				PlayFloatingLabel(oldValue, newValue, animRequest);

				progressValue.Play(oldValue, newValue);
				shakeRectBehaviour.Play();
			}
			else
			{
				label.SetText(newValue.ToString());
			}
		}

		public void SetShopButtonVisibility(bool value)
		{
			bgWithButton.SetActive(value);
			bgWithoutButton.SetActive(!value);
		}

		// Определяет состояния объекта FloatingLabel при его создании
		private void PlayFloatingLabel(int oldValue, int newValue, AnimateCurrencyGainedService.AnimateRequest animRequest)
		{
			var floatingLabel = _objectPoolService.Create(floatingLabelPrefab);
			floatingLabel.transform.SetParent(transform);
			floatingLabel.transform.localPosition = Vector3.zero;
			floatingLabel.transform.localScale = Vector3.one;
			// A change from 100 to 150 shows "+50" followed by a coin sprite. The callback gives
			// the object back to the pool service when the display ends.
			floatingLabel.GetComponent<DisplayFloatingValueBehaviour>().Play(animRequest.startPosition, string.Format("+{0}<sprite name=coin>", newValue - oldValue), () => _objectPoolService.Destroy(floatingLabel));
		}
		
		// Создаёт и играет частицы, летящие к лейблу монеток
		private void PlayParticles(AnimateCurrencyGainedService.AnimateRequest animRequest)
		{
			var particles = _objectPoolService.Create(splitMagnetParticlesPrefab);
			particles.GetComponent<SplitMagnetParticlesBehaviour>().Play(animRequest.startPosition, particlesTarget.transform.position, () => _objectPoolService.Destroy(particles));
		}
	}
}
