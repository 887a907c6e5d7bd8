/*
 * Empty abstract base that lets the UI effect components be referenced as one shared type.
 */
using UnityEngine;

namespace Zalvevex.UI
{
    public abstract class UIEffectBehaviour : MonoBehaviour { }
}
