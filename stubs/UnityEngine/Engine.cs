// Stand-in only: the engine's frame loop (life-cycle messages, coroutines, triggers, deferred Destroy) that the host and tests drive, plus Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(Object target, float time)> pendingDestroy = new List<(Object, float)>();

        public static event Action Updating;

        /// <summary>
        /// One call is one frame, and no FixedUpdate message is ever sent, unlike in Unity's loop.
        /// </summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.Advance(deltaTime);
            MonoBehaviour[] running = Running();
            foreach (MonoBehaviour mb in running)
            {
                if (!mb.started && mb.enabledCalled && !mb.destroyed)
                {
                    mb.started = true;
                    mb.Send("Start");
                }
            }
            foreach (MonoBehaviour mb in running)
            {
                if (mb.started && mb.enabledCalled && !mb.destroyed)
                {
                    mb.Send("Update");
                }
            }
            StepCoroutines(false);
            Updating?.Invoke();
            foreach (MonoBehaviour mb in Running())
            {
                if (mb.started && mb.enabledCalled && !mb.destroyed)
                {
                    mb.Send("LateUpdate");
                }
            }
            // Triggers are checked once per frame after LateUpdate, while Unity handles them in
            // its physics step before Update.
            Collider.CheckTriggers();
            StepCoroutines(true);
            foreach (var pending in pendingDestroy.ToArray())
            {
                if (pending.time <= Time.time)
                {
                    pendingDestroy.Remove(pending);
                    DestroyNow(pending.target);
                }
            }
            Input.EndFrame();
        }

        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in Running())
            {
                mb.Send("OnApplicationFocus", !paused);
            }
            foreach (MonoBehaviour mb in Running())
            {
                mb.Send("OnApplicationPause", paused);
            }
        }

        public static void Reset()
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    DestroyNow(go);
                }
            }
            gameObjects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            Collider.all.Clear();
            Time.Reset();
            Input.Reset();
            Random.InitState(0);
            SceneManagement.SceneManager.loaded.Clear();
        }

        private static MonoBehaviour[] Running()
        {
            return behaviours.Where(mb => mb.enabledCalled && !mb.destroyed).ToArray();
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.Ready(endOfFrame))
                {
                    c.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static IEnumerable<GameObject> Live()
        {
            return gameObjects.Where(go => !go.destroyed && !go.building);
        }

        internal static IEnumerable<Object> AllObjects(bool includeInactive)
        {
            return Live().Where(go => includeInactive || go.activeInHierarchy).SelectMany(go => go.components.Cast<Object>().Prepend(go));
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            pendingDestroy.Add((target, Time.time + delay));
        }

        internal static void DestroyNow(Object target)
        {
            if (target.destroyed)
            {
                return;
            }
            if (target is GameObject go)
            {
                go.activeSelfValue = false;
                go.UpdateActiveState();
                DestroyTree(go.transform);
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (target is Component c)
            {
                if (c is Transform)
                {
                    DestroyNow(c.gameObject);
                    return;
                }
                if (c is MonoBehaviour mb && mb.enabledCalled)
                {
                    mb.enabledCalled = false;
                    mb.Send("OnDisable");
                }
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else
            {
                target.destroyed = true;
            }
        }

        private static void DestroyTree(Transform t)
        {
            foreach (Transform child in t.children.ToArray())
            {
                DestroyTree(child);
            }
            foreach (Component c in t.gameObject.components.ToArray())
            {
                DestroyComponent(c);
            }
            t.gameObject.destroyed = true;
            gameObjects.Remove(t.gameObject);
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                if (mb.awoken)
                {
                    mb.Send("OnDestroy");
                }
                behaviours.Remove(mb);
            }
            c.destroyed = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float time { get; private set; }

        /// <summary>
        /// This advances by each frame's deltaTime rather than by the wall clock as in Unity, so
        /// WaitForSecondsRealtime follows the frames passed in as well.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }

        public static int frameCount { get; private set; }

        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            realtimeSinceStartup += dt;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float until;

        public WaitForSecondsRealtime(float time)
        {
            until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup < until; }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
        private object waiting;
        private float resumeAt;
        private Coroutine parent;
        private int stepFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
        }

        internal bool Ready(bool endOfFrame)
        {
            if (!endOfFrame && stepFrame == Time.frameCount)
            {
                return false;
            }
            switch (waiting)
            {
                case WaitForEndOfFrame _:
                    return endOfFrame;
                case WaitForSeconds _:
                    return !endOfFrame && Time.time >= resumeAt;
                case Coroutine child:
                    return child.done && !endOfFrame;
                case AsyncOperation op:
                    return op.isDone && !endOfFrame;
                case CustomYieldInstruction custom:
                    return !custom.keepWaiting && !endOfFrame;
                case null:
                    return !endOfFrame;
            }
            var keepWaiting = waiting.GetType().GetProperty("keepWaiting");
            return !endOfFrame && (keepWaiting == null || !(bool)keepWaiting.GetValue(waiting));
        }

        internal void Step()
        {
            bool more;
            stepFrame = Time.frameCount;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (done)
            {
                return;
            }
            if (!more)
            {
                Stop();
                if (parent != null && !parent.done)
                {
                    parent.Step();
                }
                return;
            }
            waiting = routine.Current;
            if (waiting is WaitForSeconds wait)
            {
                resumeAt = Time.time + wait.seconds;
            }
            else if (waiting is IEnumerator nested && !(waiting is CustomYieldInstruction))
            {
                waiting = owner.StartCoroutine(nested);
            }
            if (waiting is Coroutine child)
            {
                child.parent = this;
                if (child.done)
                {
                    Step();
                }
            }
        }
    }
}
