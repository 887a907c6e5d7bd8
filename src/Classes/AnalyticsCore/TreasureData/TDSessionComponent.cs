/*
 * Analytics component marking a session start or end, with callbacks for the outcome.
 */
namespace Zalvevex.Analytics.TreasureData {
    using Entitas;
    using TD;

    [Analytics]
    public class TDSessionComponent : IComponent {
        public bool isStart;
        public TdCommons.OnSuccess onSuccess;
        public TdCommons.OnError onError;
    }
}
