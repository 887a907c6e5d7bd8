/*
 * Hooks the sibling Button so that each click sets the meta-context flag requesting a revive paid
 * with currency, for other code to consume.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent( typeof( Button ) )]
    public class RevivePayRequestButton : MonoBehaviour
    {
        [ Inject ] private readonly Contexts _contexts;

        private void Awake()
        {
            GetComponent<Button>()
               .onClick.AddListener( RequestAd );
        }

        private void RequestAd()
        {
            _contexts.meta.isReviveForCurrencyRequest = true;
        }
    }
}
