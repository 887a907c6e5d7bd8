/*
 * Each pointer press on this UI element creates one tap request entity for the input systems.
 */
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using Zenject;

namespace Zalvevex.GameInput
{
    public class TapButton : MonoBehaviour, IPointerDownHandler
    {
        [Inject] private readonly Contexts _contexts;

        public void OnPointerDown(PointerEventData eventData)
        {
            _contexts.requests.CreateEntity().isTapInput = true;
        }
    }
}
