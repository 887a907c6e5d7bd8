/*
 * Session start and end are still recorded as session events through TDService. Every event given
 * to AddEvent is discarded, and UploadEvents does nothing.
 */
namespace Zalvevex.Analytics.TreasureData {
    using System.Collections.Generic;
    using TD;
    using Zenject;

    public class DummyTDProvider : ITDProvider {
        [Inject] private readonly TDService _tdService;

        public void StartSession() {
            // The empty callbacks mean nothing reacts to the outcome of the session start event.
            _tdService.AddSessionEvent(false, true, () => { }, (errorCode, errorMsg) => { });
        }

        public void EndSession() {
            _tdService.AddSessionEvent(true, false);
        }

        public void UploadEvents() {
        }

        public void AddEvent(string key, object value, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError) {
            // Both callbacks run here: success first, then error with fixed strings.
            onSuccess?.Invoke();
            onError?.Invoke("DummyTD", "AddEvent");
        }

        public void AddEvent(Dictionary<string, object> ev, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError) {
            // The dictionary goes to the no-op overload before the callbacks run.
            AddEvent(ev);
            onSuccess?.Invoke();
            onError?.Invoke("DummyTD", "AddEvent");
        }

        public void AddEvent(Dictionary<string, object> ev) {
        }
    }
}
