/*
 * Registers the attached Button as a gacha readiness view when Zenject injects the contexts.
 * UpdateView then makes it interactable only while the gacha is Ready.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Gacha.Ui {
[RequireComponent(typeof(Button))]
public class GachaReadyButtonBehaviour : MonoBehaviour, IGachaReadyView {
    private Button _button;

    [Inject]
    public void Inject(Contexts contexts) {
        var gachaButtonEntity = contexts.ui.CreateEntity();
        gachaButtonEntity.AddGachaReadyView(this);

        _button = GetComponent<Button>();
    }

    public void UpdateView(bool isGachaReady) {
        _button.interactable = isGachaReady;
    }
}
}
