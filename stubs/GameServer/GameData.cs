// Game server stand-in: the data the server answers with, read from the plain JSON files in data/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameServerStandIn
{
    /// <summary>
    /// Every *.json file in the data folder is one object: model key → value. A value is either a
    /// string (a plain string model), an object whose "$type" names the game's message class, or an object
    /// without "$type": plain values the server alone reads (name → text), never sent.
    /// Files are read in name order; a later file may not repeat a key.
    /// </summary>
    public class GameData
    {
        public readonly List<string> Keys = new List<string>();
        private readonly Dictionary<string, JsonElement> _json = new Dictionary<string, JsonElement>();

        public GameData(string dataDirectory)
        {
            foreach (var file in Directory.GetFiles(dataDirectory, "*.json").OrderBy(f => f, StringComparer.Ordinal))
            {
                using (var document = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    foreach (var property in document.RootElement.EnumerateObject())
                    {
                        if (_json.ContainsKey(property.Name))
                        {
                            throw new InvalidDataException(string.Format("{0}: model {1} is given twice", Path.GetFileName(file), property.Name));
                        }
                        _json[property.Name] = property.Value.Clone();
                        Keys.Add(property.Name);
                    }
                }
            }
        }

        public bool Has(string key)
        {
            return _json.ContainsKey(key);
        }

        /// <summary>
        /// A fresh message object for the key, built from its JSON each time.
        /// </summary>
        public object Build(string key)
        {
            var json = _json[key];
            if (json.ValueKind == JsonValueKind.Object && !json.TryGetProperty("$type", out _))
            {
                return json.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.ToString());
            }
            return json.ValueKind == JsonValueKind.String ? json.GetString() : MessageBuilder.Build(typeof(object), json);
        }
    }
}
