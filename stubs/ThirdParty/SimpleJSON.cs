// Stand-in for SimpleJSON as LocalPush reads it: JSON.Parse gives a tree of nodes (an object is a
// JSONClass, a list a JSONArray, a value a JSONData) read by key and as text. Parsing hands on to
// System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        public virtual JSONNode this[string aKey]
        {
            get { return null; }
            set { }
        }

        public virtual JSONNode this[int aIndex]
        {
            get { return null; }
            set { }
        }

        public virtual string Value
        {
            get { return string.Empty; }
            set { }
        }

        public virtual int Count
        {
            get { return 0; }
        }

        public virtual IEnumerable<JSONNode> Children
        {
            get { yield break; }
        }

        public static implicit operator string(JSONNode d)
        {
            return (d == null) ? null : d.Value;
        }

        /// <summary>
        /// Gives the plain Value, empty for objects and arrays, where SimpleJSON gives the node as
        /// JSON text, with strings in quotes.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    public class JSONData : JSONNode
    {
        private string m_Data;

        public JSONData(string aData)
        {
            m_Data = aData;
        }

        public override string Value
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }

    public class JSONArray : JSONNode
    {
        private List<JSONNode> m_List = new List<JSONNode>();

        /// <summary>
        /// Out of range gives null, not SimpleJSON's lazy node that compares equal to null, so a
        /// chained read past it throws here.
        /// </summary>
        public override JSONNode this[int aIndex]
        {
            get { return (aIndex < 0 || aIndex >= m_List.Count) ? null : m_List[aIndex]; }
            set { m_List[aIndex] = value; }
        }

        public override int Count
        {
            get { return m_List.Count; }
        }

        public override IEnumerable<JSONNode> Children
        {
            get { return m_List; }
        }

        public void Add(JSONNode aItem)
        {
            m_List.Add(aItem);
        }
    }

    public class JSONClass : JSONNode
    {
        private Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

        public override JSONNode this[string aKey]
        {
            // A missing key also gives null rather than a lazy node, so node["a"]["b"] with no "a"
            // throws NullReferenceException.
            get
            {
                JSONNode node;
                m_Dict.TryGetValue(aKey, out node);
                return node;
            }
            set { m_Dict[aKey] = value; }
        }

        public override int Count
        {
            get { return m_Dict.Count; }
        }

        public override IEnumerable<JSONNode> Children
        {
            get { return m_Dict.Values; }
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            using (JsonDocument doc = JsonDocument.Parse(aJSON))
            {
                return Convert(doc.RootElement);
            }
        }

        private static JSONNode Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JSONClass obj = new JSONClass();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        obj[p.Name] = Convert(p.Value);
                    }
                    return obj;
                case JsonValueKind.Array:
                    JSONArray arr = new JSONArray();
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        arr.Add(Convert(item));
                    }
                    return arr;
                case JsonValueKind.String:
                    return new JSONData(e.GetString());
                case JsonValueKind.Null:
                    return new JSONData(null);
                default:
                    return new JSONData(e.GetRawText());
            }
        }
    }
}
