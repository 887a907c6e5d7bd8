/*
 * Fixes the slot index of every Ui component and lists the matching names and types that UiContext
 * and UiMatcher use. The three must line up: constant k, componentNames[k] and componentTypes[k]
 * all describe the same component, and TotalComponents sizes each entity's component array.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public static class UiComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 15 with no gaps; inserting one means shifting every later constant and
    /// both arrays in step.
    /// </summary>
    public const int BiomeUnlockedView = 0;
    public const int BiomeVisitedView = 1;
    public const int BonfireView = 2;
    public const int NeutralizeDamageView = 3;
    public const int DailyOfferPanel = 4;
    public const int GachaReadyView = 5;
    public const int GachaRewardView = 6;
    public const int ShowGachaWindow = 7;
    public const int ShowGachaWindowListener = 8;
    public const int InitialOfferPopupOpen = 9;
    public const int InitialOfferView = 10;
    public const int SkinView = 11;
    public const int NotificationQuestion = 12;
    public const int InAppItemListener = 13;
    public const int ReviveModalView = 14;
    public const int DistanceListener = 15;

    /// <summary>
    /// Equals the highest index plus one and the length of both arrays below: 15 + 1 = 16.
    /// </summary>
    public const int TotalComponents = 16;

    /// <summary>
    /// These names show up in error messages and matcher printouts; for example, index 7 maps to
    /// "ShowGachaWindow".
    /// </summary>
    public static readonly string[] componentNames = {
        "BiomeUnlockedView",
        "BiomeVisitedView",
        "BonfireView",
        "NeutralizeDamageView",
        "DailyOfferPanel",
        "GachaReadyView",
        "GachaRewardView",
        "ShowGachaWindow",
        "ShowGachaWindowListener",
        "InitialOfferPopupOpen",
        "InitialOfferView",
        "SkinView",
        "NotificationQuestion",
        "InAppItemListener",
        "ReviveModalView",
        "DistanceListener"
    };

    /// <summary>
    /// Kept in the same order as the names, so index 7 also gives typeof(ShowGachaWindowComponent).
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(Zalvevex.Board.BiomeUnlockedViewComponent),
        typeof(Zalvevex.Board.BiomeVisitedViewComponent),
        typeof(Zalvevex.Board.BonfireViewComponent),
        typeof(Zalvevex.Combat.NeutralizeDamageViewComponent),
        typeof(Zalvevex.DailyOffer.DailyOfferPanelComponent),
        typeof(Zalvevex.Gacha.GachaReadyViewComponent),
        typeof(Zalvevex.Gacha.GachaRewardViewComponent),
        typeof(Zalvevex.Gacha.Ui.ShowGachaWindowComponent),
        typeof(Zalvevex.Gacha.Ui.ShowGachaWindowListenerComponent),
        typeof(Zalvevex.InitialOffer.InitialOfferPopupOpenComponent),
        typeof(Zalvevex.InitialOffer.InitialOfferViewComponent),
        typeof(Zalvevex.Inventory.Skins.SkinViewComponent),
        typeof(Zalvevex.NotificationQuestionComponent),
        typeof(Zalvevex.Purchases.InAppItemListenerComponent),
        typeof(Zalvevex.Revive.ReviveModalViewComponent),
        typeof(Zalvevex.Round.DistanceListenerComponent)
    };
}
