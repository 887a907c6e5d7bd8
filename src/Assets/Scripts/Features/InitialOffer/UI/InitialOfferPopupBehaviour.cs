/*
 * Mirrors the offer popup window's open state into the UI context's unique InitialOfferPopupOpen
 * flag, hiding the top bar while the popup is open and showing it again on close. It needs a
 * Window component on the same GameObject at Awake.
 */
using Zalvevex.Common.GUI;
using Zalvevex.TopBar;
using UnityEngine;
using Zenject;

public class InitialOfferPopupBehaviour : MonoBehaviour
{
    [Inject]
    private readonly Contexts _contexts;
    [Inject]
    private readonly TopBarService _topBarService;

    private Window _window;

    private void Awake()
    {
        _window = GetComponent<Window>();
        
        _window.Opened.Add(OnWindowOpened);
        _window.Closed.Add(OnWindowClosed);
    }

    private void OnWindowOpened()
    {
        _contexts.ui.isInitialOfferPopupOpen = true;
        _topBarService.HideTopBar();
    }

    private void OnWindowClosed()
    {
        _contexts.ui.isInitialOfferPopupOpen = false;
        _topBarService.ShowTopBar();
    }
}
