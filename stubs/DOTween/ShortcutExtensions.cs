// Working replacement for DOTween's shortcut tweens (DOScale, DOLocalMoveY, DOFade, DOColor, DOAnchorPosY, DOPunchScale, DOShakePosition, DOLocalJump...), written from the game's calls.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// The fixed seed makes shakes repeat the same offsets from run to run; DOTween draws from
        /// Unity's random generator.
        /// </summary>
        private static readonly System.Random random = new System.Random(0);

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOScale(this TMP_Text target, float endValue, float duration)
        {
            return target.transform.DOScale(endValue, duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale.x, x => target.localScale = new Vector3(x, target.localScale.y, target.localScale.z), endValue, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale.y, y => target.localScale = new Vector3(target.localScale.x, y, target.localScale.z), endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, duration);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            return DOTween.To(() => target.anchoredPosition.y, y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y), endValue, duration);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return DOTween.To(() => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, duration);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return DOTween.To(() => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, duration);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return DOTween.To(() => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return DOTween.To(() => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return DOTween.To(() => target.fillAmount, f => target.fillAmount = f, endValue, duration);
        }

        /// <summary>
        /// Approximates the punch with a decaying sine; DOTween steps through precomputed
        /// keyframes, so the exact path differs.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return Offset(() => target.localScale, v => target.localScale = v, duration, p =>
            {
                float wave = MathF.Sin(p * MathF.PI * (vibrato + 1));
                if (wave < 0f)
                {
                    wave *= elasticity;
                }
                return punch * (wave * (1f - p));
            });
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return target.DOShakePosition(duration, new Vector3(strength, strength, strength), vibrato, randomness, snapping, fadeOut);
        }

        public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return target.transform.DOShakePosition(duration, strength, vibrato, randomness, false, fadeOut);
        }

        /// <summary>
        /// randomness is ignored here; in DOTween it spreads the direction of each shake.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            int count = Math.Max(2, (int)(vibrato * duration));
            var points = new Vector3[count + 1];
            for (int i = 1; i < count; i++)
            {
                float decay = fadeOut ? 1f - (float)i / count : 1f;
                points[i] = new Vector3(Shake(strength.x), Shake(strength.y), Shake(strength.z)) * decay;
            }
            return Offset(() => target.localPosition, v => target.localPosition = v, duration, p =>
            {
                float f = p * count;
                int i = Math.Min((int)f, count - 1);
                Vector3 offset = DOTween.Lerp(points[i], points[i + 1], f - i);
                return snapping ? new Vector3(MathF.Round(offset.x), MathF.Round(offset.y), MathF.Round(offset.z)) : offset;
            });
        }

        /// <summary>
        /// One linear tween lifting Y by a sine arc per jump, wrapped in a Sequence; DOTween builds
        /// the jump from separate axis tweens and takes an extra snapping parameter.
        /// </summary>
        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            Tweener jump = Shape(() => target.localPosition, v => target.localPosition = v, endValue, duration,
                (s, e, p) => DOTween.Lerp(s, e, p) + new Vector3(0f, jumpPower * MathF.Abs(MathF.Sin(p * MathF.PI * numJumps)), 0f));
            return DOTween.Sequence().Append(jump);
        }

        private static float Shake(float strength)
        {
            return ((float)random.NextDouble() * 2f - 1f) * strength;
        }

        // A tween that moves a Vector3 away from its start by offset(progress) and ends back on the start.
        private static Tweener Offset(Func<Vector3> getter, Action<Vector3> setter, float duration, Func<float, Vector3> offset)
        {
            return Shape(getter, setter, Vector3.zero, duration, (s, e, p) => s + offset(p));
        }

        private static Tweener Shape(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration, Func<Vector3, Vector3, float, Vector3> evaluate)
        {
            var t = new TweenerCore<Vector3>(getter, setter, endValue, duration, evaluate, null);
            t.shaped = true;
            t.ease = Ease.Linear;
            return t;
        }

        private static Color WithAlpha(Color c, float a)
        {
            return new Color(c.r, c.g, c.b, a);
        }
    }
}
