/*
 * On construction, loads the embedded resource whose name ends with localization.json as a JSON
 * object of string keys to string texts, and answers lookups from it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace Zalvevex.Common
{
    // Texts by key from localization.json, embedded in the game's assembly; a key with no text is shown as itself.
    public class LocalizationService
    {
        private const string TableName = "localization.json";

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public LocalizationService()
        {
            Assembly assembly = typeof(LocalizationService).Assembly;
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(TableName));
            if (resource == null)
            {
                // Without the resource the table stays empty, and every key comes back unchanged.
                return;
            }
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
            {
                _texts = JsonSerializer.Deserialize<Dictionary<string, string>>(reader.ReadToEnd());
            }
        }

        public string GetLocalizedText(string key)
        {
            // A null key returns null.
            return key != null && _texts.TryGetValue(key, out string text) ? text : key;
        }
    }
}
