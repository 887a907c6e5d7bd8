// Stand-in for DOTween Pro's inspector-made animation component; the game only declares a field of it.
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
    }
}
