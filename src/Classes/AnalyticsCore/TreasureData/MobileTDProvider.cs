/*
 * Wraps the TreasureData SDK. StartSession configures the shared SDK instance once and opens a
 * global session. The AddEvent overloads write into the injected database and table, and
 * UploadEvents flushes buffered events. Session start and end events are built through TDService.
 * Event calls use the null-conditional operator, so before setup has created the instance, events
 * are dropped and their callbacks never run.
 */
namespace Zalvevex.Analytics.TreasureData {
    using System.Collections.Generic;
    using TD;
    using UnityEngine;
    using Zenject;

    public class MobileTDProvider : ITDProvider {
        private const string Tag = "TD";
        /// <summary>
        /// The lock is static, so all provider instances share one lock around the one-time SDK
        /// setup.
        /// </summary>
        private static readonly Object _lock = new Object();

        [Inject(Id = "tdTableName")] private readonly string tableName;
        [Inject(Id = "tdDBName")] private readonly string dbName;
        [Inject(Id = "tdAPiKey")] private readonly string apiKey;
        [Inject] private readonly TDService _tdService;

        public void StartSession() {
            lock (_lock) {
                // A null instance means setup has not run yet. A later StartSession skips both the
                // setup and the session start event.
                if (TreasureData.Instance == null) {
                    TreasureData.DisableLogging();
                    TreasureData.InitializeApiEndpoint("https://in.treasuredata.com");
                    TreasureData.InitializeDefaultDatabase(dbName);
                    TreasureData.InitializeApiKey(apiKey);
                    TreasureData.Instance.EnableAutoAppendAppInformation();
                    TreasureData.Instance.EnableAutoAppendLocaleInformation();
                    TreasureData.Instance.EnableAutoAppendModelInformation();
                    TreasureData.Instance.EnableAutoAppendRecordUUID();
                    TreasureData.Instance.EnableAutoAppendUniqId();
                    TreasureData.StartGlobalSession();
                    // This event is added only on the first setup, after the global session has
                    // started.
                    _tdService.AddSessionEvent(false, true);
                }
            }
        }

        public void EndSession() {
            // The end event is added before the global session is closed, and this path does not
            // check whether the instance exists.
            _tdService.AddSessionEvent(true, false);
            TreasureData.EndGlobalSession();
        }

        public void AddEvent(Dictionary<string, object> ev) {
            // Empty callbacks let this fire-and-forget overload reuse the callback overload.
            AddEvent(ev, () => { }, (errorCode, errorMsg) => { });
        }

        public void AddEvent(Dictionary<string, object> ev, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError) {
            TreasureData.Instance?.AddEvent(dbName, tableName, ev, onSuccess, onError);
        }

        public void AddEvent(string key, object value, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError) {
            TreasureData.Instance?.AddEvent(dbName, tableName, key, value, onSuccess, onError);
        }

        public void UploadEvents() {
            TreasureData.Instance?.UploadEvents(() => { }, (errorCode, errorMsg) => { });
        }
    }
}
