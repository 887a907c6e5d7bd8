// Working replacement for DOTween's settings and control methods on tweens (SetEase, SetLoops, From, OnComplete, Restart, PlayBackwards, WaitForCompletion...), written from the game's calls.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            t.curve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween
        {
            t.curve = curve;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        /// <summary>
        /// Both overloads store the count as given, unlike DOTween, which ignores the call once the
        /// tween has started, turns 0 into 1 and turns any value below -1 into -1.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            t.relative = true;
            return t;
        }

        public static T From<T>(this T t) where T : Tweener
        {
            t.SetFrom();
            return t;
        }

        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onPlay = action;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onPause = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>
        /// Takes no complete flag, unlike DOTween's Kill(bool complete = false), which can complete
        /// the tween before killing it.
        /// </summary>
        public static void Kill(this Tween t)
        {
            t.Kill();
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t.active && t.playing)
            {
                t.playing = false;
                t.onPause?.Invoke();
            }
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t.active && !t.playing && (t.isBackwards ? t.elapsed > 0f : !t.complete))
            {
                t.playing = true;
                t.playFired = false;
            }
            return t;
        }

        public static void PlayBackwards(this Tween t)
        {
            if (t.active)
            {
                t.isBackwards = true;
                t.playing = t.elapsed > 0f;
            }
        }

        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            if (!t.active)
            {
                return;
            }
            t.DoRewind(includeDelay);
            if (changeDelayTo >= 0f)
            {
                t.delay = changeDelayTo;
            }
            if (!includeDelay)
            {
                t.elapsedDelay = t.delay;
            }
            t.isBackwards = false;
            t.playing = true;
        }

        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            if (t.active)
            {
                bool wasPlaying = t.playing;
                t.DoRewind(includeDelay);
                if (wasPlaying)
                {
                    t.onPause?.Invoke();
                }
            }
        }

        public static bool IsPlaying(this Tween t)
        {
            return t.active && t.playing;
        }

        public static CustomYieldInstruction WaitForCompletion(this Tween t)
        {
            return new TweenCompletion(t);
        }
    }
}
