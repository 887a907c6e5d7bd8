/*
 * Loads the core scene and the additional scenes additively, reports their combined progress each
 * frame, then activates the core scene, fades out its own loading UI and destroys itself. Scenes
 * that are already loaded are skipped, so they add no operation. The instance event feeds
 * listeners such as the fill bar, while the static BootDone and IsDone serve code that holds no
 * reference to this object.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Zalvevex
{
    public class BootStrapper : MonoBehaviour
    {
        public string coreScene;
        public string[] additionalScenes;

        /// <summary>
        /// Both events start with an empty handler, so they can be invoked without a null check.
        /// </summary>
        public event System.Action<float> OnProgressChanged = (x) => { };
        public static event System.Action BootDone = () => { };

        private void Start()
        {
            StartCoroutine(LoadRoutine());
        }

        public static bool IsDone { get; protected set; }

        private IEnumerator LoadRoutine()
        {
            OnProgressChanged(0f);
            yield return new WaitForSeconds(0.1f);
            List<AsyncOperation> asyncOps = LoadScenes();

            while (true)
            {
                bool done = true;
                // Progress starts at 1 and drops to the lowest operation value, so operations at
                // 0.5 and 0.8 report 0.5. With no operations the loop reports 1 and exits on its
                // first pass.
                float progress = 1f;

                foreach (var op in asyncOps)
                {
                    done = done && op.isDone;
                    progress = Mathf.Min(progress, op.progress);
                }

                OnProgressChanged(progress);

                if (done) { break; }
                yield return null;
            }

            SetCoreSceneActive();

            var canvas = GetComponentInChildren<CanvasGroup>();
            OnProgressChanged(1);

            BootDone();

            // BootDone fires before the 0.4 s unscaled fade, while IsDone turns true only after
            // the fade and one more frame.
            yield return canvas.DOFade(0, 0.4f).SetUpdate(true).WaitForCompletion();
            yield return new WaitForEndOfFrame();

            IsDone = true;
            Destroy(gameObject);
        }

        private List<AsyncOperation> LoadScenes()
        {
            List<AsyncOperation> ops = new List<AsyncOperation>();
            LoadScene(ops, coreScene);

            foreach (var item in additionalScenes)
            {
                LoadScene(ops, item);
            }

            return ops;
        }

        private void SetCoreSceneActive()
        {
            var scene = SceneManager.GetSceneByName(coreScene);
            SceneManager.SetActiveScene(scene);
        }

        private static void LoadScene(List<AsyncOperation> ops, string sceneName)
        {
            if (!SceneManager.GetSceneByName(sceneName).isLoaded)
            {
                ops.Add(SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive));
            }
        }
    }
}
