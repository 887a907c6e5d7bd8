/*
 * Declares typed reads and writes over string keys plus explicit saving; the bool, int, long and
 * string getters take the value to return for an absent key, while the list and date getters take
 * none.
 */
using System;
using System.Collections.Generic;

namespace Zalvevex.Common
{
    // Keyed values that outlive the app; Saving is raised before they are written, Loaded after they are read.
    public interface IStorageService
    {
        BetterEvent Saving { get; }
        BetterEvent Loaded { get; }

        bool HasKey(string key);
        void DeleteKey(string key);

        bool GetBool(string key, bool defaultValue = false);
        void SetBool(string key, bool value);
        int GetInt(string key, int defaultValue = 0);
        void SetInt(string key, int value);
        long GetLong(string key, long defaultValue = 0);
        void SetLong(string key, long value);
        string GetString(string key, string defaultValue = "");
        void SetString(string key, string value);
        List<string> GetStringList(string key);
        void SetStringList(string key, List<string> value);
        DateTime GetDate(string key);
        void SetDate(string key, DateTime value);
        /// <summary>
        /// Has no matching getter in this interface.
        /// </summary>
        void SetObject(string key, object value);

        void Save();
        /// <summary>
        /// StorageService implements this by calling Save.
        /// </summary>
        void SaveImmiediate();
    }
}
