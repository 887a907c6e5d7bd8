/*
 * Values written to the event_name column, one per event kind. TDAdEventBuilderService uses adEnd.
 * These fields are also mutable statics.
 */
namespace Zalvevex.Analytics.TreasureData {
    public static class TreasureDataEventNames {
        public static string sessionStart = "session_start";
        public static string sessionsEnd = "session_end";
        public static string runEnd = "run_end";
        public static string adEnd = "ad_end";
        public static string purchase = "purchase";
        public static string onboardingStepCompleted = "onboarding_step_completed";
    }
}
