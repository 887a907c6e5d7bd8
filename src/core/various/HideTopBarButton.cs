/*
 * Makes its Button hide the top bar through the injected service, adding the listener in the
 * injection method, which runs after the service field is filled.
 */
using Zalvevex.TopBar;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Button))]
    public class HideTopBarButton : MonoBehaviour
    {
        [Inject]
        private readonly TopBarService _topBarService;

        [Inject]
        private void Init()
        {
            GetComponent<Button>().onClick.AddListener(_topBarService.HideTopBar);
        }
    }
}
