/*
 * Hooks the sibling Button so that each click sets the meta-context flag requesting a free revive,
 * for other code to consume.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent( typeof( Button ) )]
    public class ReviveFreeRequestButton : MonoBehaviour
    {
        [ Inject ] private readonly Contexts _contexts;

        private void Awake()
        {
            GetComponent<Button>()
               .onClick.AddListener( RequestFree );
        }

        private void RequestFree()
        {
            _contexts.meta.isReviveForFreeRequest = true;
        }
    }
}
