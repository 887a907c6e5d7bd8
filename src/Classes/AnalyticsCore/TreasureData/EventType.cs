/*
 * Declares an enum with no named members.
 */
namespace Zalvevex.Analytics.TreasureData {
    public enum EventType {
    }
}
