// Stand-in for MiniJSON, handed on to System.Text.Json: objects come back as
// Dictionary<string, object>, arrays as List<object>, numbers as long or double.
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(obj, obj == null ? typeof(object) : obj.GetType());
        }

        /// <summary>
        /// A null string throws here, from JsonDocument.Parse, where MiniJSON returns null.
        /// </summary>
        public static object Deserialize(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json)) return Valor(doc.RootElement);
        }

        private static object Valor(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = Valor(p.Value);
                    return d;
                case JsonValueKind.Array:
                    List<object> l = new List<object>();
                    foreach (JsonElement i in e.EnumerateArray()) l.Add(Valor(i));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    long n;
                    if (e.TryGetInt64(out n)) return n;
                    return e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
