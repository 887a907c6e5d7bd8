// Stand-in for the TreasureData SDK: events are printed when added and when uploaded; every call reports success.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TD
{
    public class TdCommons
    {
        public delegate void OnSuccess();

        public delegate void OnError(string errorCode, string errorMessage);
    }

    public class TreasureData
    {
        public static TreasureData Instance { get; private set; }

        private int _pendingEvents;

        public static void DisableLogging()
        {
        }

        public static void InitializeApiEndpoint(string apiEndpoint)
        {
        }

        public static void InitializeDefaultDatabase(string database)
        {
        }

        /// <summary>
        /// The key is ignored; this call only creates Instance, which stays null until it runs.
        /// </summary>
        public static void InitializeApiKey(string apiKey)
        {
            Instance = new TreasureData();
        }

        public static void StartGlobalSession()
        {
            Console.WriteLine("[TreasureData] start session");
        }

        public static void EndGlobalSession()
        {
            Console.WriteLine("[TreasureData] end session");
        }

        public void EnableAutoAppendAppInformation()
        {
        }

        public void EnableAutoAppendLocaleInformation()
        {
        }

        public void EnableAutoAppendModelInformation()
        {
        }

        public void EnableAutoAppendRecordUUID()
        {
        }

        public void EnableAutoAppendUniqId()
        {
        }

        public bool IsFirstRun()
        {
            // Always true, on every launch, whereas the SDK reports a first run only until it is
            // cleared.
            return true;
        }

        public void AddEvent(string database, string table, Dictionary<string, object> record, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError)
        {
            _pendingEvents++;
            Console.WriteLine("[TreasureData] add event " + database + "." + table + " " + string.Join(", ", record.Select(p => p.Key + "=" + p.Value)));
            onSuccess?.Invoke();
        }

        public void AddEvent(string database, string table, string key, object value, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError)
        {
            AddEvent(database, table, new Dictionary<string, object> { { key, value } }, onSuccess, onError);
        }

        /// <summary>
        /// Nothing is sent and onError is never called; the counter only feeds the printed total.
        /// </summary>
        public void UploadEvents(TdCommons.OnSuccess onSuccess, TdCommons.OnError onError)
        {
            Console.WriteLine("[TreasureData] upload " + _pendingEvents + " events");
            _pendingEvents = 0;
            onSuccess?.Invoke();
        }
    }
}
