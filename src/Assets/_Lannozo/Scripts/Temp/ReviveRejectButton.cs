/*
 * Hooks the sibling Button so that a click replaces the meta-context revive state with Rejected,
 * which revive-state listeners then receive.
 */
using Zalvevex.Revive;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    public class ReviveRejectButton : MonoBehaviour
    {
        [ Inject ] private readonly Contexts _contexts;

        protected void Awake()
        {
            GetComponent<Button>()
               .onClick.AddListener( RejectRevive );
        }

        private void RejectRevive()
        {
            _contexts.meta.ReplaceReviveState( ReviveState.Rejected );
        }
    }
}
