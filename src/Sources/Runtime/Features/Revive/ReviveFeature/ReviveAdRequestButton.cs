/*
 * A UI button that, on click, raises the shared ad-revive request flag that
 * HandleReviveForAdSystem reacts to.
 */
using Zalvevex;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex {
  [RequireComponent(typeof(Button))]
  public class ReviveAdRequestButton : MonoBehaviour {

    [Inject] private readonly Contexts _contexts;

    void Awake() {
      GetComponent<Button>().onClick.AddListener(RequestAd);
    }

    private void RequestAd() {
      _contexts.meta.isReviveForAdRequest = true;
    }
  }
}
