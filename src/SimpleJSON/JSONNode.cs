/*
 * Builds a JSON tree from text and reads values back out of it. Parse walks the text once, and
 * ParseValue, ParseString, Expect and SkipSpace all advance one shared position index. Containers
 * are filled by calling Add on them. Leaves keep their raw text, and conversion happens only when
 * an As* accessor reads Value, always with the invariant culture and a fallback when the text does
 * not parse. The base class answers an index or key lookup with null, gives an empty Value and has
 * no children, so subclasses override only what they support. JSONLazyCreator stands for a key
 * that is not there yet and attaches itself to its parent only on the first write.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// Base of every node. A leaf keeps its value as a string in Value; the As* accessors convert
    /// it. Containers override the indexers, Count, Add, Remove and Childs.
    /// </summary>
    public class JSONNode
    {
        /// <summary>
        /// These are leaf defaults: lookups give null and writes through either indexer are
        /// dropped.
        /// </summary>
        public virtual JSONNode this[string aKey] { get { return null; } set { } }
        public virtual JSONNode this[int aIndex] { get { return null; } set { } }
        public virtual string Value { get { return ""; } set { } }
        public virtual int Count { get { return 0; } }
        public virtual IEnumerable<JSONNode> Childs { get { yield break; } }

        public virtual void Add(string aKey, JSONNode aItem) { }
        public virtual JSONNode Remove(string aKey) { return null; }
        public virtual JSONNode Remove(int aIndex) { return null; }
        /// <summary>
        /// Returns its argument unchanged, where the other Remove overloads give null.
        /// </summary>
        public virtual JSONNode Remove(JSONNode aNode) { return aNode; }

        public override string ToString() { return "JSONNode"; }
        public virtual string ToString(string aPrefix) { return "JSONNode"; }
        public virtual void Serialize(BinaryWriter aWriter) { }

        public virtual int AsInt
        {
            // Text that is not a whole number in range reads as 0. For example, "12" gives 12,
            // while "1.5" and "abc" give 0, because NumberStyles.Integer allows no decimal point.
            get { int v; return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual float AsFloat
        {
            // With the invariant culture, "1.5" parses the same on every device locale. "1,5"
            // fails and gives 0.
            get { float v; return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f; }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual double AsDouble
        {
            get { double v; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0; }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual bool AsBool
        {
            // Text other than true or false (in any letter case) counts as true whenever it is
            // non-empty. So "1", "0" and "null" give true, and "" gives false.
            get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value); }
            set { Value = value ? "true" : "false"; }
        }

        /// <summary>
        /// Escapes a string for a JSON text: quote, backslash and the control characters.
        /// </summary>
        public static string Escape(string aText)
        {
            StringBuilder result = new StringBuilder();
            // A null string escapes to an empty one.
            foreach (char c in aText ?? "")
            {
                switch (c)
                {
                    case '"': result.Append("\\\""); break;
                    case '\\': result.Append("\\\\"); break;
                    case '\n': result.Append("\\n"); break;
                    case '\r': result.Append("\\r"); break;
                    case '\t': result.Append("\\t"); break;
                    case '\b': result.Append("\\b"); break;
                    case '\f': result.Append("\\f"); break;
                    default:
                        if (c < ' ') result.Append("\\u").Append(((int)c).ToString("x4"));
                        else result.Append(c);
                        break;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads a JSON text: objects become JSONClass, arrays JSONArray, and strings, numbers,
        /// booleans and null become JSONData holding their text.
        /// </summary>
        public static JSONNode Parse(string aJSON)
        {
            int position = 0;
            JSONNode node = ParseValue(aJSON, ref position);
            SkipSpace(aJSON, ref position);
            // After the first value, only whitespace may follow. "{} x" stops at index 2, skips to
            // 3 and throws "unexpected text at 3". An empty string already throws "unexpected end"
            // inside ParseValue.
            if (position != aJSON.Length)
                throw new System.FormatException("JSON: unexpected text at " + position);
            return node;
        }

        static void SkipSpace(string text, ref int i)
        {
            while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
        }

        /// <summary>
        /// Skips leading whitespace, then consumes exactly one required character or throws.
        /// </summary>
        static void Expect(string text, ref int i, char c)
        {
            SkipSpace(text, ref i);
            if (i >= text.Length || text[i] != c)
                throw new System.FormatException("JSON: expected '" + c + "' at " + i);
            i++;
        }

        static JSONNode ParseValue(string text, ref int i)
        {
            SkipSpace(text, ref i);
            if (i >= text.Length)
                throw new System.FormatException("JSON: unexpected end");
            char c = text[i];
            if (c == '{')
            {
                JSONClass obj = new JSONClass();
                i++;
                SkipSpace(text, ref i);
                // The empty object is handled before the loop, so "{}" does not demand a key.
                if (i < text.Length && text[i] == '}') { i++; return obj; }
                while (true)
                {
                    SkipSpace(text, ref i);
                    // Keys must be quoted strings; ParseString throws on anything else.
                    string key = ParseString(text, ref i);
                    Expect(text, ref i, ':');
                    obj.Add(key, ParseValue(text, ref i));
                    SkipSpace(text, ref i);
                    // A comma loops back for another key. A trailing comma, as in {"a":1,}, then
                    // fails in ParseString because '}' is not a quote.
                    if (i < text.Length && text[i] == ',') { i++; continue; }
                    Expect(text, ref i, '}');
                    return obj;
                }
            }
            if (c == '[')
            {
                JSONArray array = new JSONArray();
                i++;
                SkipSpace(text, ref i);
                if (i < text.Length && text[i] == ']') { i++; return array; }
                while (true)
                {
                    // Arrays ignore the key, so null is passed. In "[1,]", the ']' after the comma
                    // throws as an unexpected character.
                    array.Add(null, ParseValue(text, ref i));
                    SkipSpace(text, ref i);
                    if (i < text.Length && text[i] == ',') { i++; continue; }
                    Expect(text, ref i, ']');
                    return array;
                }
            }
            if (c == '"')
                return new JSONData(ParseString(text, ref i));
            int start = i;
            while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '-' || text[i] == '+' || text[i] == '.')) i++;
            // An empty run, such as a stray ':' where a value belongs, throws.
            if (i == start)
                throw new System.FormatException("JSON: unexpected '" + c + "' at " + i);
            return new JSONData(text.Substring(start, i - start));
        }

        static string ParseString(string text, ref int i)
        {
            if (i >= text.Length || text[i] != '"')
                throw new System.FormatException("JSON: expected a string at " + i);
            StringBuilder result = new StringBuilder();
            // Starts just past the opening quote and returns with i just past the closing quote.
            // Running off the end throws "unterminated string".
            for (i++; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '"') { i++; return result.ToString(); }
                if (c != '\\') { result.Append(c); continue; }
                c = text[++i];
                switch (c)
                {
                    case 'n': result.Append('\n'); break;
                    case 'r': result.Append('\r'); break;
                    case 't': result.Append('\t'); break;
                    case 'b': result.Append('\b'); break;
                    case 'f': result.Append('\f'); break;
                    case 'u': result.Append((char)int.Parse(text.Substring(i + 1, 4), NumberStyles.HexNumber)); i += 4; break;
                    // Any other escaped character stands for itself, which covers \", \\ and \/.
                    default: result.Append(c); break;
                }
            }
            throw new System.FormatException("JSON: unterminated string");
        }
    }

    /// <summary>
    /// Array node: children in order, read and written by index.
    /// </summary>
    public class JSONArray : JSONNode
    {
        private List<JSONNode> m_List = new List<JSONNode>();

        public override JSONNode this[int aIndex]
        {
            // An out-of-range index gives null rather than throwing.
            get { return aIndex < 0 || aIndex >= m_List.Count ? null : m_List[aIndex]; }
        }

        public override int Count { get { return m_List.Count; } }
        public override IEnumerable<JSONNode> Childs { get { return m_List; } }

        /// <summary>
        /// The key is ignored, and the item is appended at the end.
        /// </summary>
        public override void Add(string aKey, JSONNode aItem) { m_List.Add(aItem); }

        public override string ToString()
        {
            List<string> items = m_List.ConvertAll(n => n.ToString());
            return "[" + string.Join(", ", items) + "]";
        }

        public override string ToString(string aPrefix)
        {
            string result = "[ ";
            foreach (JSONNode node in m_List)
            {
                // The string "[ " is two characters long, so the first item gets no comma and
                // every later item does.
                if (result.Length > 3) result += ", ";
                // Each nesting level indents three more spaces.
                result += "\n" + aPrefix + "   " + node.ToString(aPrefix + "   ");
            }
            return result + "\n" + aPrefix + "]";
        }

        public override void Serialize(BinaryWriter aWriter)
        {
            // Written as type tag 1, then the child count, then each child's own serialization in
            // order.
            aWriter.Write((byte)1);
            aWriter.Write(m_List.Count);
            foreach (JSONNode node in m_List) node.Serialize(aWriter);
        }
    }

    /// <summary>
    /// What a missing key of an object reads as: empty, and once given a value (or a child key)
    /// it adds itself to that object under its key.
    /// </summary>
    public class JSONLazyCreator : JSONNode
    {
        /// <summary>
        /// The parent this key will be attached to; it is cleared after the first write.
        /// </summary>
        private JSONNode m_Node;
        private readonly string m_Key;

        public JSONLazyCreator(JSONNode aNode, string aKey)
        {
            m_Node = aNode;
            m_Key = aKey;
        }

        /// <summary>
        /// The first call adds aVal under m_Key and forgets the parent. Later calls only return
        /// aVal, so only the first write attaches anything.
        /// </summary>
        private T Set<T>(T aVal) where T : JSONNode
        {
            if (m_Node != null)
            {
                m_Node.Add(m_Key, aVal);
                m_Node = null;
            }
            return aVal;
        }

        public override string Value
        {
            get { return ""; }
            set { Set(new JSONData(value)); }
        }

        public override JSONNode this[string aKey]
        {
            // For a creator c standing for key "a", c["b"].Value = "x" works in two steps. The
            // inner creator's parent is c, so writing Value calls c.Add("b", data). That attaches
            // a new JSONClass under "a" and adds "b" to it.
            get { return new JSONLazyCreator(this, aKey); }
            set { Set(new JSONClass()).Add(aKey, value); }
        }

        public override void Add(string aKey, JSONNode aItem)
        {
            // Adding a child turns the missing key into an object.
            Set(new JSONClass()).Add(aKey, aItem);
        }

        public override string ToString() { return ""; }
        public override string ToString(string aPrefix) { return ""; }
    }
}
