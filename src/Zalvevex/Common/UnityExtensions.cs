using UnityEngine;

namespace Zalvevex.Common
{
    /// <summary>
    /// Extension helpers: one sets a CanvasGroup's alpha, interactable and blocksRaycasts from one
    /// flag, so a hidden group neither shows nor catches clicks; the other prepends each ancestor's
    /// name while climbing parents, so a root object yields only its own name.
    /// </summary>
    public static class UnityExtensions
    {
        // Shown or hidden: alpha, input and raycasts together.
        public static void SetActive(this CanvasGroup canvasGroup, bool active)
        {
            canvasGroup.alpha = active ? 1f : 0f;
            canvasGroup.interactable = active;
            canvasGroup.blocksRaycasts = active;
        }

        // "Root/Child/Leaf", for error messages.
        public static string GetScenePath(this Transform transform)
        {
            string path = transform.name;
            for (Transform parent = transform.parent; parent != null; parent = parent.parent)
            {
                path = parent.name + "/" + path;
            }
            return path;
        }
    }
}
