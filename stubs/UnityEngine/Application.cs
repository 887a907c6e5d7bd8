// Stand-in for UnityEngine's application services (Application, Screen, SystemInfo, Handheld, RemoteSettings, Resources, JsonUtility, ILogger).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class Application
    {
        public static string identifier { get; set; } = "com.zalvevex.game";

        public static string version { get; set; } = "1.0.0";

        public static int targetFrameRate { get; set; } = -1;

        public static string persistentDataPath
        {
            get
            {
                // The path comes from an environment variable, or else a folder under the temp
                // path, and it is created on every read; Unity gives a fixed folder for each
                // platform.
                string path = Environment.GetEnvironmentVariable("ZALVEVEX_DATA") ?? Path.Combine(Path.GetTempPath(), "zalvevex");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void OpenURL(string url)
        {
            // This only prints the URL, while Unity hands it to the system to open.
            Console.WriteLine("[Application] open " + url);
        }

        public static void Quit()
        {
            // This only prints and nothing stops, unlike Unity's Quit, which ends the player.
            Console.WriteLine("[Application] quit");
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;

        public static int height { get; set; } = 1920;

        public static int sleepTimeout { get; set; }
    }

    public static class SystemInfo
    {
        public static string deviceModel => "Stand-in device";

        public static string graphicsDeviceName => "Null Device";

        public static int processorCount => Environment.ProcessorCount;

        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            // This only prints, and nothing vibrates.
            Console.WriteLine("[Handheld] vibrate");
        }
    }

    public static class RemoteSettings
    {
        public delegate void UpdatedEventHandler();

        public static event UpdatedEventHandler Updated;

        private static readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        // What the server would send: a test or the host sets a value (null removes it), and Updated is raised.
        public static void Set(string key, object value)
        {
            if (value == null)
            {
                values.Remove(key);
            }
            else
            {
                values[key] = value;
            }
            Updated?.Invoke();
        }

        private static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object value) ? (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
        }

        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);

        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);

        public static bool GetBool(string key, bool defaultValue) => Get(key, defaultValue);

        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Engine.AllObjects(true).OfType<T>().ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is unloaded here; a new operation is simply returned.
            return new AsyncOperation();
        }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldsResolver() };

        public static string ToJson(object obj)
        {
            return obj == null ? "" : JsonConvert.SerializeObject(obj, settings);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }

        // Unity's rules: public fields and [SerializeField] private fields, no properties; objects made without running a constructor when there is no parameterless one.
        private class FieldsResolver : DefaultContractResolver
        {
            protected override System.Collections.Generic.List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(f => !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                    .Cast<MemberInfo>().ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = property.Writable = true;
                return property;
            }

            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                JsonObjectContract contract = base.CreateObjectContract(objectType);
                if (!objectType.IsValueType && objectType.GetConstructor(Type.EmptyTypes) == null)
                {
                    contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
                    contract.DefaultCreatorNonPublic = false;
                }
                return contract;
            }
        }
    }

    /// <summary>
    /// The interface is empty here, while Unity's ILogger declares logging members.
    /// </summary>
    public interface ILogger
    {
    }
}
