/*
 * Opens the store page of the app with the given bundle id, for rating.
 */
using UnityEngine;

namespace Zalvevex.Common
{
    public static class OpenURL
    {
        public static void RateUs(string bundleId)
        {
            Application.OpenURL("market://details?id=" + bundleId);
        }
    }
}
