/*
 * Fixed index table for the Analytics components. The names array and the types array are ordered
 * by these constants, and TotalComponents sets how many component slots each entity has.
 */
using System;

using Entitas;

using Zalvevex.Analytics.TreasureData;

public static class AnalyticsComponentsLookup
{
    public const int ScreenOnPurchase = 0;
    public const int TDEvent = 1;
    public const int TDOboardingStep = 2;
    public const int TDPurchase = 3;
    public const int TDQuestData = 4;
    public const int TDRunEnd = 5;
    public const int TDSession = 6;
    public const int Destroy = 7;

    /// <summary>
    /// Must equal the count of indices above (8), and each array below must have that many entries.
    /// </summary>
    public const int TotalComponents = 8;

    /// <summary>
    /// Position i matches constant i. For example, TDQuestData = 4 pairs with "TDQuestData" and
    /// TDQuestDataComponent.
    /// </summary>
    public static readonly string[] componentNames = { "ScreenOnPurchase", "TDEvent", "TDOboardingStep", "TDPurchase", "TDQuestData", "TDRunEnd", "TDSession", "Destroy" };
    public static readonly Type[] componentTypes = { typeof(ScreenOnPurchaseComponent), typeof(TDEventComponent), typeof(TDOboardingStepComponent), typeof(TDPurchaseComponent), typeof(TDQuestDataComponent), typeof(TDRunEndComponent), typeof(TDSessionComponent), typeof(Zalvevex.DestroyComponent) };
}
