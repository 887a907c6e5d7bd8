/*
 * Shows a floating exp label that drifts up one unit and fades over two seconds, then rewinds to
 * its start state and runs the caller's callback.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ExpGainedBehaviour : MonoBehaviour
{
    TextMeshProUGUI _label;
    Sequence _sequence;
    Action _onFinishedAction;

    void Awake()
    {
        _label = GetComponentInChildren<TextMeshProUGUI>();
        _sequence = DOTween.Sequence()
            .Append(_label.rectTransform.DOAnchorPosY(_label.rectTransform.anchoredPosition.y + 1f, 1f))
            .Append(_label.DOFade(0f, 1f))
            .AppendCallback(OnSequenceFinish);
    }

    public void Play(int expGained, Action onFinishedAction)
    {
        // SetText fills {0} with the number, so 25 shows as +25 followed by the exp sprite.
        _label.SetText("+{0}<sprite name=\"exp\">", expGained);
        _onFinishedAction = onFinishedAction;
        _sequence.Play();
    }

    void OnSequenceFinish()
    {
        _sequence.Rewind();
        _onFinishedAction?.Invoke();
    }
}
