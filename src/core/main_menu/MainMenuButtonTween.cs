/*
 * Plays a staggered entrance animation for one main-menu button whenever its parent Window opens.
 * Awake builds one paused, reusable DOTween sequence. In it the background, icon, shadow, optional
 * indicator and label animate in from a lowered, shrunken or transparent state, and a sound plays
 * as the background starts. Later parts begin 0.1, 0.35 and 0.5 seconds after delay. The Window's
 * Opened hook restarts the sequence.
 */
using DG.Tweening;
using Zalvevex.Common.GUI;
using Zalvevex.Sound;
using TMPro;
using UnityEngine;
using Zenject;

public class MainMenuButtonTween : MonoBehaviour
{
    public AudioClip sound;
    public Transform background;
    public Transform icon;
    public Transform iconShadow;
    public Transform icoIndicator;
    public TextMeshProUGUI label;
    public float delay;

    private Sequence _tween;

    [Inject]
    private readonly SfxService _sfxService;

    private void Awake()
    {
        _tween = DOTween.Sequence();

        _tween.Insert(delay, background.DOLocalMoveY(-300, 0.35f).SetEase(Ease.OutBack)
            .From());
        _tween.InsertCallback(delay, PlaySound);
        _tween.Insert(delay, background.DOScale(0.3f, 0.35f).From());

        _tween.Insert(delay + 0.1f, icon.DOLocalMoveY(-300, 0.35f).SetEase(Ease.OutBack).From());
        _tween.Insert(delay + 0.1f, icon.DOScale(0.3f, 0.35f).From());

        _tween.Insert(delay + 0.1f, iconShadow.DOLocalMoveY(-300, 0.35f).SetEase(Ease.OutBack).From());
        _tween.Insert(delay + 0.1f, iconShadow.DOScale(0.3f, 0.35f).From());

        if (icoIndicator != null)
        {
            _tween.Insert(delay + 0.35f, icoIndicator.DOLocalMoveY(-300, 0.35f).SetEase(Ease.OutBack).From());
            _tween.Insert(delay + 0.35f, icoIndicator.DOScale(0.3f, 0.35f).From());
        }

        _tween.Insert(delay + 0.5f, label.DOFade(0f, 0.35f).From());

        // Unscaled time lets it run while timeScale is zero, and disabling auto-kill keeps the
        // sequence alive so each window opening can restart it.
        _tween.SetUpdate(true).SetAutoKill(false).Pause();

        GetComponentInParent<Window>().Opened.Add(WindowOpened);
    }

    private void PlaySound()
    {
        _sfxService.PlayClip(sound);
    }

    private void WindowOpened()
    {
        _tween.Restart();
    }
}
