// Replacement for the SimpleJSON parser, written on System.Text.Json with only what
// ServerController calls: JSON.Parse, JSONNode (string and int indexers, Count, AsInt, AsFloat,
// conversions to string and int) and JSONArray. A missing key or index gives an empty node,
// which converts to null and 0.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            using (JsonDocument document = JsonDocument.Parse(aJSON, new JsonDocumentOptions { AllowTrailingCommas = true }))
            {
                return JSONNode.From(document.RootElement);
            }
        }
    }

    public class JSONNode
    {
        internal string value;

        public virtual JSONNode this[string aKey]
        {
            // SimpleJSON's base node gives null for a key or an index. This stub gives an empty
            // node instead, so a lookup on a string or a number carries on without a null and
            // converts to null and 0.
            get { return new JSONNode(); }
        }

        public virtual JSONNode this[int aIndex]
        {
            get { return new JSONNode(); }
        }

        public virtual int Count
        {
            get { return 0; }
        }

        public int AsInt
        {
            get { return (int)AsDouble; }
        }

        public float AsFloat
        {
            get { return (float)AsDouble; }
        }

        private double AsDouble
        {
            get { return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : 0; }
        }

        public static implicit operator string(JSONNode d)
        {
            return d?.value;
        }

        public static implicit operator int(JSONNode d)
        {
            return d == null ? 0 : d.AsInt;
        }

        internal static JSONNode From(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    return new JSONObject(element.EnumerateObject().ToDictionary(p => p.Name, p => From(p.Value)));
                case JsonValueKind.Array:
                    return new JSONArray(element.EnumerateArray().Select(From).ToList());
                case JsonValueKind.String:
                    return new JSONNode { value = element.GetString() };
                default:
                    return new JSONNode { value = element.GetRawText() };
            }
        }
    }

    public class JSONArray : JSONNode
    {
        private readonly List<JSONNode> items;

        internal JSONArray(List<JSONNode> items)
        {
            this.items = items;
        }

        public override JSONNode this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < items.Count ? items[aIndex] : new JSONNode(); }
        }

        public override int Count
        {
            get { return items.Count; }
        }
    }

    public class JSONObject : JSONNode
    {
        private readonly Dictionary<string, JSONNode> members;

        internal JSONObject(Dictionary<string, JSONNode> members)
        {
            this.members = members;
        }

        public override JSONNode this[string aKey]
        {
            get { return members.TryGetValue(aKey, out JSONNode node) ? node : new JSONNode(); }
        }

        public override int Count
        {
            get { return members.Count; }
        }
    }
}
