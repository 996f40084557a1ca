// Stand-in for the MiniJSON that comes with the TopOn ads SDK: JSON text to and from plain values
// (dictionaries, lists, strings, numbers, booleans), through System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>A Dictionary&lt;string, object&gt;, a List&lt;object&gt;, a string, long, double or bool; null for null or text that is not JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                using JsonDocument document = JsonDocument.Parse(json);
                return Value(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Value(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
                case JsonValueKind.Array:
                    return e.EnumerateArray().Select(Value).ToList();
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    return e.TryGetInt64(out long l) ? l : e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        public static string Serialize(object obj) => JsonSerializer.Serialize(obj);
    }
}
