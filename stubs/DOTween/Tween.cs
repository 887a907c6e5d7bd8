// Working replacement for DOTween's tweens (Tween, Tweener, Sequence, eases, loops), written from the game's calls; tweens advance on UnityEngine.Engine.Updating.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    /// <summary>
    /// Only these eases exist; DOTween's Ease also has many others, such as OutBounce and
    /// InOutElastic.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        InOutSine,
        InQuad,
        OutQuad,
        InCubic,
        OutQuart,
        InOutQuart,
        InBack,
        OutBack
    }

    public static class DOTween
    {
        private static readonly List<Tween> active = new List<Tween>();
        private static bool hooked;

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float>(getter, setter, endValue, duration, Lerp, (a, b) => a + b);
        }

        public static Tweener To(Func<Vector2> getter, Action<Vector2> setter, Vector2 endValue, float duration)
        {
            return new TweenerCore<Vector2>(getter, setter, endValue, duration, Lerp, (a, b) => new Vector2(a.x + b.x, a.y + b.y));
        }

        public static Tweener To(Func<Color> getter, Action<Color> setter, Color endValue, float duration)
        {
            return new TweenerCore<Color>(getter, setter, endValue, duration, Lerp, (a, b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a));
        }

        /// <summary>
        /// Internal here, while DOTween's Vector3 overload of To is public, so game code cannot
        /// call it.
        /// </summary>
        internal static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3>(getter, setter, endValue, duration, Lerp, (a, b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z));
        }

        internal static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        internal static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            return new Vector2(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t));
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t));
        }

        internal static Color Lerp(Color a, Color b, float t)
        {
            return new Color(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t));
        }

        internal static void Add(Tween t)
        {
            if (!hooked)
            {
                hooked = true;
                Engine.Updating += Update;
            }
            active.Add(t);
        }

        internal static void Remove(Tween t)
        {
            active.Remove(t);
        }

        private static void Update()
        {
            foreach (Tween t in active.ToArray())
            {
                if (t.active && t.playing)
                {
                    t.Advance(t.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
                }
            }
        }

        internal static float Evaluate(Ease ease, float t)
        {
            // Back eases always use this overshoot; DOTween's SetEase can pass a different one.
            const float s = 1.70158f;
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InSine:
                    return 1f - MathF.Cos(t * MathF.PI / 2f);
                case Ease.OutSine:
                    return MathF.Sin(t * MathF.PI / 2f);
                case Ease.InOutSine:
                    return -(MathF.Cos(MathF.PI * t) - 1f) / 2f;
                case Ease.InQuad:
                    return t * t;
                case Ease.InCubic:
                    return t * t * t;
                case Ease.OutQuart:
                    return 1f - MathF.Pow(1f - t, 4f);
                case Ease.InOutQuart:
                    return t < 0.5f ? 8f * t * t * t * t : 1f - MathF.Pow(-2f * t + 2f, 4f) / 2f;
                case Ease.InBack:
                    return t * t * ((s + 1f) * t - s);
                case Ease.OutBack:
                    t -= 1f;
                    return t * t * ((s + 1f) * t + s) + 1f;
                default:
                    return 1f - (1f - t) * (1f - t);
            }
        }
    }

    public abstract class Tween
    {
        /// <summary>
        /// There is no per-tween timeScale or id; DOTween's Tween has both as public fields, so
        /// here a tween always advances by the whole frame delta.
        /// </summary>
        internal bool active = true;
        internal bool playing = true;
        internal bool independentUpdate;
        internal bool autoKill = true;
        internal bool isBackwards;
        internal bool relative;
        internal bool startupDone;
        internal bool started;
        internal bool playFired;
        internal bool complete;
        internal float delay;
        internal float elapsedDelay;
        internal float duration;
        internal float elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve curve;
        internal Sequence parent;
        internal int generation;
        /// <summary>
        /// Callbacks are internal and there is no onUpdate or onKill; DOTween's Tween exposes these
        /// as public fields.
        /// </summary>
        internal TweenCallback onComplete;
        internal TweenCallback onStart;
        internal TweenCallback onPlay;
        internal TweenCallback onPause;

        internal Tween()
        {
            DOTween.Add(this);
        }

        internal float FullDuration
        {
            get { return loops < 0 ? float.PositiveInfinity : duration * loops; }
        }

        internal float EasedProgress(float local, bool forward)
        {
            float p = duration > 0f ? local / duration : (forward ? 1f : 0f);
            return curve != null ? curve.Evaluate(p) : DOTween.Evaluate(ease, p);
        }

        // Loop index and position inside that loop (mirrored on the way back of a yoyo) for an elapsed time.
        internal int LoopPosition(float t, out float local)
        {
            if (duration <= 0f)
            {
                local = 0f;
                return 0;
            }
            int index = (int)(t / duration);
            local = t - index * duration;
            if (loops >= 0 && index >= loops)
            {
                index = loops - 1;
                local = duration;
            }
            if (loopType == LoopType.Yoyo && index % 2 == 1)
            {
                local = duration - local;
            }
            return index;
        }

        internal void Advance(float dt)
        {
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay)
                {
                    return;
                }
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
            }
            if (!playFired)
            {
                playFired = true;
                int gen = generation;
                onPlay?.Invoke();
                if (gen != generation || !playing)
                {
                    return;
                }
            }
            Goto(elapsed + (isBackwards ? -dt : dt), !isBackwards, true);
        }

        internal void Goto(float t, bool forward, bool callbacks)
        {
            t = Math.Clamp(t, 0f, FullDuration);
            if (!startupDone)
            {
                startupDone = true;
                Startup();
            }
            int gen = generation;
            bool fresh = !started;
            if (!started)
            {
                started = true;
                if (callbacks)
                {
                    onStart?.Invoke();
                    if (gen != generation || !active)
                    {
                        return;
                    }
                }
            }
            float prev = elapsed;
            elapsed = t;
            Apply(prev, t, forward, callbacks, fresh);
            if (gen != generation || !active)
            {
                return;
            }
            if (forward && t >= FullDuration)
            {
                if (parent == null)
                {
                    playing = false;
                }
                if (!complete)
                {
                    complete = true;
                    if (callbacks)
                    {
                        onComplete?.Invoke();
                    }
                    if (gen == generation && parent == null)
                    {
                        if (autoKill)
                        {
                            Kill();
                        }
                        else
                        {
                            onPause?.Invoke();
                        }
                    }
                }
            }
            else
            {
                complete = false;
                if (!forward && t <= 0f && parent == null)
                {
                    playing = false;
                }
            }
        }

        internal void Kill()
        {
            active = false;
            playing = false;
            DOTween.Remove(this);
        }

        internal void DoRewind(bool includeDelay)
        {
            generation++;
            playing = false;
            if (includeDelay)
            {
                elapsedDelay = 0f;
            }
            if (!startupDone)
            {
                startupDone = true;
                Startup();
            }
            float prev = elapsed;
            elapsed = 0f;
            Apply(prev, 0f, false, false, false);
            complete = false;
            started = false;
            playFired = false;
        }

        internal abstract void Startup();

        internal abstract void Apply(float prev, float t, bool forward, bool callbacks, bool fresh);
    }

    public abstract class Tweener : Tween
    {
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1f);

        public abstract Tweener ChangeEndValue(object newEndValue, float newDuration = -1f, bool snapStartValue = false);

        internal abstract void SetFrom();
    }

    /// <summary>
    /// Internal with one type parameter; DOTween's public TweenerCore has three, for the start and
    /// end types and the plugin options.
    /// </summary>
    internal sealed class TweenerCore<T> : Tweener
    {
        private readonly Func<T> getter;
        private readonly Action<T> setter;
        private readonly Func<T, T, float, T> evaluate;
        private readonly Func<T, T, T> add;
        internal bool shaped;
        private T endArgument;
        private T start;
        private T end;

        internal TweenerCore(Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> evaluate, Func<T, T, T> add)
        {
            this.getter = getter;
            this.setter = setter;
            this.evaluate = evaluate;
            this.add = add;
            endArgument = endValue;
            this.duration = duration;
        }

        internal override void Startup()
        {
            start = getter();
            end = relative ? add(start, endArgument) : endArgument;
        }

        internal override void SetFrom()
        {
            startupDone = true;
            end = getter();
            start = relative ? add(end, endArgument) : endArgument;
            setter(start);
        }

        internal override void Apply(float prev, float t, bool forward, bool callbacks, bool fresh)
        {
            int index = LoopPosition(t, out float local);
            float p = EasedProgress(local, forward);
            if (loopType == LoopType.Incremental && index > 0 && !shaped)
            {
                setter(evaluate(evaluate(start, end, index), evaluate(start, end, index + 1), p));
            }
            else
            {
                setter(evaluate(start, end, p));
            }
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1f)
        {
            if (!startupDone)
            {
                startupDone = true;
                Startup();
            }
            start = (T)newStartValue;
            return Changed(newDuration);
        }

        public override Tweener ChangeEndValue(object newEndValue, float newDuration = -1f, bool snapStartValue = false)
        {
            if (!startupDone || snapStartValue)
            {
                startupDone = true;
                Startup();
            }
            end = (T)newEndValue;
            return Changed(newDuration);
        }

        private Tweener Changed(float newDuration)
        {
            if (newDuration > 0f)
            {
                duration = newDuration;
            }
            generation++;
            elapsed = 0f;
            complete = false;
            setter(start);
            return this;
        }
    }

    public sealed class Sequence : Tween
    {
        private sealed class Item
        {
            public float time;
            public Tween tween;
            public TweenCallback callback;
        }

        private readonly List<Item> items = new List<Item>();

        public Sequence Append(Tween t)
        {
            return Insert(duration, t);
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Remove(t);
            t.parent = this;
            atPosition += t.delay;
            t.delay = 0f;
            Add(new Item { time = atPosition, tween = t });
            duration = Math.Max(duration, atPosition + t.FullDuration);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            return InsertCallback(duration, callback);
        }

        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            Add(new Item { time = atPosition, callback = callback });
            duration = Math.Max(duration, atPosition);
            return this;
        }

        private void Add(Item item)
        {
            int i = items.Count;
            while (i > 0 && items[i - 1].time > item.time)
            {
                i--;
            }
            items.Insert(i, item);
        }

        internal override void Startup()
        {
        }

        internal override void Apply(float prev, float t, bool forward, bool callbacks, bool fresh)
        {
            int gen = generation;
            int from = LoopPosition(prev, out float fromLocal);
            int to = LoopPosition(t, out float toLocal);
            if (forward)
            {
                for (int i = from; i < to; i++)
                {
                    bool back = loopType == LoopType.Yoyo && i % 2 == 1;
                    ApplyRange(fromLocal, back ? 0f : duration, callbacks, fresh);
                    if (gen != generation)
                    {
                        return;
                    }
                    fresh = false;
                    fromLocal = back ? 0f : duration;
                    if (loopType != LoopType.Yoyo)
                    {
                        ApplyRange(duration, 0f, false, false);
                        fromLocal = 0f;
                        fresh = true;
                    }
                }
            }
            ApplyRange(fromLocal, toLocal, callbacks, fresh);
        }

        private void ApplyRange(float from, float to, bool callbacks, bool fresh)
        {
            int gen = generation;
            bool forward = to > from || (to == from && fresh);
            int count = items.Count;
            for (int n = 0; n < count; n++)
            {
                Item item = items[forward ? n : count - 1 - n];
                if (item.callback != null)
                {
                    bool hit = forward
                        ? (item.time > from || (fresh && item.time == from)) && item.time <= to
                        : item.time < from && item.time >= to;
                    if (hit && callbacks)
                    {
                        item.callback();
                    }
                }
                else
                {
                    float end = item.time + item.tween.FullDuration;
                    bool hit = forward
                        ? item.time <= to && (end > from || (fresh && end >= from))
                        : item.time < from && end >= to && item.tween.startupDone;
                    if (hit)
                    {
                        item.tween.Goto(to - item.time, forward, callbacks);
                    }
                }
                if (gen != generation || !active)
                {
                    return;
                }
            }
        }
    }

    internal sealed class TweenCompletion : CustomYieldInstruction
    {
        private readonly Tween tween;

        internal TweenCompletion(Tween tween)
        {
            this.tween = tween;
        }

        public override bool keepWaiting
        {
            get { return tween.active && !tween.complete; }
        }
    }
}
