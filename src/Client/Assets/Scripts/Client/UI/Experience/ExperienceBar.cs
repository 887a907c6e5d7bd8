/*
 * Fill bar for experience within the current meta level. Start builds the tweens, registers the
 * bar as experience and meta level listener, and draws the current value. A change that matches a
 * pending AnimateExperienceGainedService request plays particles and a "+gain" label, and the fill
 * then waits 0.4 s. A full bar loops a pulse and a shine.
 */
using System.Collections;
using DG.Tweening;
using Zalvevex.Common;
using Zalvevex.Inventory.MetaLevel;
using Zalvevex.UI;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Experience {
public class ExperienceBar : MonoBehaviour, IExperienceListener, IMetaLevelListener {
    public Image fill;
    public Image shine;
    public Transform barTransform;
    public GameObject splitMagnetParticlesPrefab;
    public GameObject floatingLabelPrefab;
    public float expGainedTweenDuration;
    [Inject] private readonly Contexts _contexts;
    [Inject] private readonly ExperienceConfig _experienceConfig;
    [Inject] private readonly AnimateExperienceGainedService _animateExperienceGainedService;
    [Inject] private readonly ObjectPoolService _objectPoolService;
    private Tweener _fullExpScaleTween;
    private Sequence _fullExpShineTween;
    private Tweener _expGainedTween;

    /// <summary>
    /// The tweens are built before the first update because SetTween uses both of them.
    /// </summary>
    private void Start() {
        InitTween();

        var experienceListenerEntity = _contexts.meta.CreateEntity();
        experienceListenerEntity.AddExperienceListener(this);
        experienceListenerEntity.AddMetaLevelListener(this);
        // Passing the current value as both old and new draws the starting fill. A pending request
        // for that value would be consumed here and labelled +0.
        OnExperienceChanged((int) _contexts.meta.experience.value, (int) _contexts.meta.experience.value);
    }

    private void InitTween() {
        // Scales the bar's height to 1.2 and back forever; it stays paused until the bar is full.
        _fullExpScaleTween = barTransform.DOScale(new Vector3(1f, 1.2f, 1f), 0.5f)
            .SetEase(Ease.OutBack)
            .SetLoops(-1, LoopType.Yoyo)
            .Pause();

        // Starting the fill at zero makes the first update tween it up from empty.
        fill.fillAmount = 0;
        // Shows the shine and slides it from local x at minus twice its width back to its placed
        // x. For a width of 50 it starts at -100. It then holds 3 s and repeats; pausing hides the
        // shine.
        _fullExpShineTween = DOTween.Sequence().AppendCallback(() => SetShineAlpha(1))
            .Append(
                shine.transform.DOLocalMoveX(-shine.rectTransform.sizeDelta.x * 2f, .5f)
                    .From()
                    .SetEase(Ease.OutSine)
            )
            .AppendInterval(3)
            .SetLoops(-1, LoopType.Restart)
            .OnPause(() => SetShineAlpha(0))
            .Pause();
    }

    private void SetShineAlpha(float a) {
        shine.color = new Color(shine.color.r, shine.color.g, shine.color.b, a);
    }

    public void OnExperienceChanged(int oldValue, int newValue) {
        // The request for the new total is removed, so each animation plays only once.
        AnimateExperienceGainedService.AnimateRequest animRequest =
            _animateExperienceGainedService.GetRequest(newValue);
        if (animRequest != null) {
            PlayParticles(animRequest);
            PlayFloatingLabel(oldValue, newValue, animRequest);
        }

        UpdateExperienceBar(newValue, animRequest != null ? 0.4f : 0f);
    }

    private void PlayFloatingLabel(int oldValue, int newValue,
        AnimateExperienceGainedService.AnimateRequest animRequest) {
        var floatingLabel = _objectPoolService.Create(floatingLabelPrefab);
        floatingLabel.transform.SetParent(transform);
        floatingLabel.transform.localPosition = Vector3.zero;
        floatingLabel.transform.localScale = Vector3.one;
        // For old 40 and new 55 the label reads +15. The callback returns the label to the pool.
        floatingLabel.GetComponent<DisplayFloatingValueBehaviour>().Play(
            animRequest.startPosition,
            $"+{newValue - oldValue}<sprite name=exp>",
            () => _objectPoolService.Destroy(floatingLabel)
        );
    }

    private void PlayParticles(AnimateExperienceGainedService.AnimateRequest animRequest) {
        var particles = _objectPoolService.Create(splitMagnetParticlesPrefab);
        particles.GetComponent<SplitMagnetParticlesBehaviour>()
            .Play(animRequest.startPosition, barTransform.position, () => _objectPoolService.Destroy(particles));
    }

    public void OnMetaLevelChanged(int oldLevel, int newLevel) {
        // A new level changes the requirement, so the stored experience is redrawn.
        UpdateExperienceBar((int) _contexts.meta.experience.value);
    }

    private void UpdateExperienceBar(int experience, float delay = 0f) {
        StartCoroutine(UpdateExpBar(experience, delay));
    }

    private IEnumerator UpdateExpBar(int experience, float delay) {
        yield return new WaitForSeconds(delay);

        var expRequiredForLevels = _experienceConfig.expRequiredForLevels;
        var metaLevel = (int) _contexts.meta.metaLevel.value;
        // Past the last configured level nothing is updated. With requirements [0, 100, 250],
        // level 2 fails 3 < 3 and the bar keeps its last fill.
        if (metaLevel + 1 < expRequiredForLevels.Count) {
            // Experience is measured against the gap between levels. Level 1 needs 250 - 100 =
            // 150, so 75 experience fills half the bar.
            var requiredExperience = expRequiredForLevels[metaLevel + 1] - expRequiredForLevels[metaLevel];
            UpdateFill(experience, requiredExperience);
            SetTween(experience >= requiredExperience);
        }
    }

    private void SetTween(bool turnOn) {
        if (turnOn) {
            // This is skipped when the pulse is already playing, so repeated full updates do not
            // restart it.
            if (_fullExpScaleTween.IsPlaying() == false) {
                _fullExpScaleTween.Restart(true);
                _fullExpShineTween.Restart(true);
            }
        }
        else {
            _fullExpScaleTween.Rewind();
            _fullExpShineTween.Rewind();
        }
    }

    /// <summary>
    /// Float parameters avoid integer division: 75 / 150 gives 0.5, not 0.
    /// </summary>
    private void UpdateFill(float current, float required) {
        fill.DOFillAmount(current / required, expGainedTweenDuration).SetEase(Ease.InOutQuart);
    }
}
}
