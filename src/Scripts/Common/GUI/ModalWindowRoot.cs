/*
 * On Awake, registers this GameObject with ModalService as the modal root.
 */
using UnityEngine;
using Zenject;
using Zalvevex.Common.GUI;

public class ModalWindowRoot : MonoBehaviour {
    [Inject] readonly ModalService _modalService;

    void Awake() {
        _modalService.SetRoot(gameObject);
    }
}
