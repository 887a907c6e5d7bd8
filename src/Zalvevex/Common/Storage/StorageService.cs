/*
 * Holds every value as a string in memory; setters and DeleteKey change only memory, and nothing
 * reaches disk until Save rewrites the whole file. Numbers use the invariant culture, string lists
 * go through System.Text.Json, and dates are stored as DateTime binary longs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Zalvevex.Common
{
    // Keeps every value as text in one JSON file under Application.persistentDataPath; read once at construction.
    public class StorageService : IStorageService
    {
        private const string FileName = "storage.json";

        private readonly string _path;
        /// <summary>
        /// Starts empty and is swapped for the file's contents by Load when the file exists.
        /// </summary>
        private Dictionary<string, string> _values = new Dictionary<string, string>();

        public BetterEvent Saving { get; } = new BetterEvent(10);
        public BetterEvent Loaded { get; } = new BetterEvent(10);

        public StorageService()
        {
            _path = Path.Combine(Application.persistentDataPath, FileName);
            Load();
        }

        public bool HasKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public void DeleteKey(string key)
        {
            _values.Remove(key);
        }

        public bool GetBool(string key, bool defaultValue = false)
        {
            // The default covers only an absent key; a stored text that is not a boolean makes
            // bool.Parse throw instead.
            return _values.TryGetValue(key, out string text) ? bool.Parse(text) : defaultValue;
        }

        public void SetBool(string key, bool value)
        {
            _values[key] = value.ToString();
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            return _values.TryGetValue(key, out string text) ? int.Parse(text, CultureInfo.InvariantCulture) : defaultValue;
        }

        public void SetInt(string key, int value)
        {
            _values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public long GetLong(string key, long defaultValue = 0)
        {
            return _values.TryGetValue(key, out string text) ? long.Parse(text, CultureInfo.InvariantCulture) : defaultValue;
        }

        public void SetLong(string key, long value)
        {
            _values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public string GetString(string key, string defaultValue = "")
        {
            return _values.TryGetValue(key, out string text) ? text : defaultValue;
        }

        public void SetString(string key, string value)
        {
            _values[key] = value;
        }

        public List<string> GetStringList(string key)
        {
            // An absent key gives a fresh empty list, so changing it stores nothing until
            // SetStringList is called.
            return _values.TryGetValue(key, out string text) ? JsonSerializer.Deserialize<List<string>>(text) : new List<string>();
        }

        public void SetStringList(string key, List<string> value)
        {
            _values[key] = JsonSerializer.Serialize(value);
        }

        public DateTime GetDate(string key)
        {
            // An absent key falls back to DateTime.MinValue; ToBinary keeps the Kind with the
            // ticks, so a UTC date comes back as UTC.
            return DateTime.FromBinary(GetLong(key, DateTime.MinValue.ToBinary()));
        }

        public void SetDate(string key, DateTime value)
        {
            SetLong(key, value.ToBinary());
        }

        public void SetObject(string key, object value)
        {
            // Uses Unity's JsonUtility, not System.Text.Json, so only what Unity serializes ends
            // up in the text.
            _values[key] = JsonUtility.ToJson(value);
        }

        public void Save()
        {
            // Raised before the write so handlers can still set values and have them saved in this
            // same call.
            Saving.Invoke();
            File.WriteAllText(_path, JsonSerializer.Serialize(_values));
        }

        public void SaveImmiediate()
        {
            Save();
        }

        private void Load()
        {
            if (File.Exists(_path))
            {
                // A file that is not a JSON object of string values makes the deserializer throw,
                // out of the constructor.
                _values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path));
            }
            Loaded.Invoke();
        }
    }
}
