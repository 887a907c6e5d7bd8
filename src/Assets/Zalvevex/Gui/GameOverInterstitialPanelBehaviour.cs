/*
 * Provides a game-over panel step that shows an interstitial ad. The step is skipped unless the ad
 * flow controller says an ad should be displayed. Otherwise, opening the panel's window triggers
 * the ad, and the window closes when the ad ends, successful or not, which moves the flow on.
 */
using Zalvevex.GameOverWindow;
using ZalvevexUtil.Ads.Controllers;
using Zenject;

public class GameOverInterstitialPanelBehaviour : GameOverPanelBehaviour
{
    [Inject]
    private readonly IAdFlowController _adFlowController;

    protected override void Awake()
    {
        base.Awake();
        // base.Awake runs first because it assigns _window, which is used here.
        _window.Opened.Add(WindowOpened);
    }

    private void WindowOpened()
    {
        _adFlowController.TriggerInterstitial(OnInterstitialEnded);
    }

    private void OnInterstitialEnded(bool succeded)
    {        
        _window.Close();
    }

    public override bool CanBeShown()
    {
        return _adFlowController.ShouldDisplayInterstitial();
    }

    /// <summary>
    /// This panel has no nested panels, so there is nothing to pass the owner to.
    /// </summary>
    protected override void InjectGameOverWindowToPanels(GameOverWindowBehaviour gameOverWindow)
    {
    }
}
