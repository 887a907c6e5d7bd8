/*
 * TreasureData analytics contract: start and end sessions, add events with success and error
 * callbacks, and upload them.
 */
using System.Collections.Generic;
using TD;

namespace Zalvevex.Analytics.TreasureData
{
    public interface ITDProvider
    {
        void StartSession();
        void EndSession();
        void UploadEvents();
        void AddEvent(Dictionary<string, object> ev, TdCommons.OnSuccess onSuccess, TdCommons.OnError onError);
    }
}
