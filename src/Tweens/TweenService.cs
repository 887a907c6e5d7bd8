/*
 * Runs DOTween float tweens from 0 to 1, and their updates and completion reach the caller only
 * while the Tween entity and its target are still the same live entities. The Tween entity links a
 * tween to its target, so Stop and StopTweensOnDestroySystem cancel it by flagging the entity for
 * destroy, which silences the running DOTween tween rather than killing it.
 */
using System;
using DG.Tweening;
using Entitas;
using Zenject;

namespace Zalvevex.Tweens
{
    // Tweens that drive an entity: each is a Tween entity targeting it, so a new tween or the entity's destruction stops the old one.
    public class TweenService
    {
        [Inject] private readonly Contexts _contexts;

        public void Play(IEntity target, float duration, Ease ease, Action<float> update, Action complete)
        {
            // Any earlier tween on this target is silenced first, so a target has one live tween.
            Stop(target);
            TweenEntity tweenEntity = _contexts.tween.CreateEntity();
            tweenEntity.AddTweenTarget(target);
            // Creation indexes are captured because entities may be reused; a reused entity with a
            // new index no longer counts as current.
            int id = tweenEntity.creationIndex;
            int targetId = target.creationIndex;
            Func<bool> current = () => tweenEntity.isEnabled && tweenEntity.creationIndex == id && !tweenEntity.flagDestroy;
            Func<bool> running = () => current() && target.isEnabled && target.creationIndex == targetId;
            float progress = 0f;
            DOTween.To(() => progress, value =>
                {
                    progress = value;
                    if (running())
                    {
                        update(value);
                    }
                }, 1f, duration)
                .SetEase(ease)
                .OnComplete(() =>
                {
                    // Liveness is read before flagging destroy, since the flag would make
                    // running() false and skip the completion callback.
                    bool live = running();
                    if (current())
                    {
                        tweenEntity.flagDestroy = true;
                    }
                    if (live)
                    {
                        complete?.Invoke();
                    }
                });
        }

        public void Stop(IEntity target)
        {
            foreach (TweenEntity tweenEntity in _contexts.tween.GetEntitiesWithTweenTarget(target))
            {
                tweenEntity.flagDestroy = true;
            }
        }
    }
}
