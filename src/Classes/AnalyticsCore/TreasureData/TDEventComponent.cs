/*
 * Analytics component carrying one event's column dictionary together with the success and error
 * callbacks that go with it.
 */
namespace Zalvevex.Analytics.TreasureData {
    using System.Collections.Generic;
    using Entitas;
    using TD;

    [Analytics]
    public class TDEventComponent : IComponent {
        public Dictionary<string, object> value;
        public TdCommons.OnSuccess onSuccess;
        public TdCommons.OnError onError;
    }
}
