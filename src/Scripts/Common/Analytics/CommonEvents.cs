/*
 * String constants for event names passed to the analytics providers' LogEvent.
 */
namespace Zalvevex.Common
{
    public static class CommonEvents
    {
        public const string START_ANALYTICS = "start_analytics";
        public const string USER_DEVICE = "user_device";
    }
}
