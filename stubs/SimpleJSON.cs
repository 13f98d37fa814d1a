// Small replacement of the SimpleJSON library (no package registry serves it), with only the
// members the game calls; the parsing and writing are handed on to System.Text.Json.Nodes.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public class JSONNode
    {
        internal readonly JsonNode node;

        protected JSONNode(JsonNode node)
        {
            this.node = node;
        }

        public static JSONNode Parse(string json)
        {
            JsonNode parsed = JsonNode.Parse(json);
            return parsed is JsonArray array ? new JSONArray(array) : new JSONNode(parsed);
        }

        public JSONArray AsArray { get { return this as JSONArray; } }

        /// <summary>The text of a string or number, without quotes.</summary>
        public string Value { get { return node is JsonValue ? node.ToString() : ""; } }

        public JSONNode this[int index] { get { return new JSONNode(node[index]); } }

        public override string ToString()
        {
            return node.ToJsonString();
        }

        public static implicit operator JSONNode(string value)
        {
            return new JSONNode(JsonValue.Create(value));
        }
    }

    public class JSONArray : JSONNode
    {
        internal JSONArray(JsonArray array) : base(array)
        {
        }

        public int Count { get { return node.AsArray().Count; } }

        public void Add(JSONNode item)
        {
            node.AsArray().Add(item.node);
        }
    }
}
