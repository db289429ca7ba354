/*
 * A JSON node tree: JSONClass keeps named children in a Dictionary, JSONData keeps one leaf value
 * as text, and JSON.Parse forwards to JSONNode.Parse. Both node types print themselves as JSON
 * text, either compact or indented through a prefix string. They also write a binary form that
 * starts with one tag byte per node: 2 for an object, and 3 string, 4 int, 5 double, 6 bool or 7
 * float for a leaf.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SimpleJSON
{
    public class JSONClass : JSONNode, IEnumerable
    {
        private Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

        /// <summary>
        /// A missing key returns a JSONLazyCreator bound to this node and the key instead of null;
        /// reading alone does not add the key here.
        /// </summary>
        public override JSONNode this[string aKey]
        {
            get
            {
                if (m_Dict.ContainsKey(aKey))
                {
                    return m_Dict[aKey];
                }
                return new JSONLazyCreator(this, aKey);
            }
            // Overwrites an existing key or adds a new one.
            set
            {
                if (m_Dict.ContainsKey(aKey))
                {
                    m_Dict[aKey] = value;
                }
                else
                {
                    m_Dict.Add(aKey, value);
                }
            }
        }

        /// <summary>
        /// Index access walks the dictionary in enumeration order through ElementAt, so it takes
        /// linear time; an out-of-range index reads as null and a write to it is ignored.
        /// </summary>
        public override JSONNode this[int aIndex]
        {
            get
            {
                if (aIndex < 0 || aIndex >= m_Dict.Count)
                {
                    return null;
                }
                return m_Dict.ElementAt(aIndex).Value;
            }
            set
            {
                if (aIndex < 0 || aIndex >= m_Dict.Count)
                {
                    return;
                }
                string key = m_Dict.ElementAt(aIndex).Key;
                m_Dict[key] = value;
            }
        }

        public override int Count
        {
            get { return m_Dict.Count; }
        }

        /// <summary>
        /// No range check here: ElementAt throws ArgumentOutOfRangeException for a bad index.
        /// </summary>
        public string KeyAtIndex(int aIndex)
        {
            return m_Dict.ElementAt(aIndex).Key;
        }

        public override void Add(string aKey, JSONNode aItem)
        {
            if (!string.IsNullOrEmpty(aKey))
            {
                if (m_Dict.ContainsKey(aKey))
                {
                    m_Dict[aKey] = aItem;
                }
                else
                {
                    m_Dict.Add(aKey, aItem);
                }
            }
            else
            {
                // A null or empty key is replaced by a new GUID string, so such items are stored
                // as separate entries rather than colliding.
                m_Dict.Add(Guid.NewGuid().ToString(), aItem);
            }
        }

        /// <summary>
        /// Returns the removed child, or null if the key is absent.
        /// </summary>
        public override JSONNode Remove(string aKey)
        {
            if (!m_Dict.ContainsKey(aKey))
            {
                return null;
            }
            JSONNode removed = m_Dict[aKey];
            m_Dict.Remove(aKey);
            return removed;
        }

        public override JSONNode Remove(int aIndex)
        {
            if (aIndex < 0 || aIndex >= m_Dict.Count)
            {
                return null;
            }
            KeyValuePair<string, JSONNode> item = m_Dict.ElementAt(aIndex);
            m_Dict.Remove(item.Key);
            return item.Value;
        }

        public override JSONNode Remove(JSONNode aNode)
        {
            try
            {
                // First throws when no value matches, and the catch turns that into null; only the
                // first matching entry is removed.
                KeyValuePair<string, JSONNode> item = m_Dict.Where(k => k.Value == aNode).First();
                m_Dict.Remove(item.Key);
                return aNode;
            }
            catch
            {
                return null;
            }
        }

        public override IEnumerable<JSONNode> Childs
        {
            get
            {
                foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
                {
                    yield return pair.Value;
                }
            }
        }

        /// <summary>
        /// Enumerates key/value pairs, unlike Childs, which yields only the values.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
            {
                yield return pair;
            }
        }

        public override string ToString()
        {
            string result = "{";
            foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
            {
                // Length 1 means only the opening brace so far, so a comma goes before every pair
                // but the first.
                if (result.Length > 2)
                {
                    result += ", ";
                }
                result += "\"" + Escape(pair.Key) + "\":" + pair.Value.ToString();
            }
            result += "}";
            return result;
        }

        public override string ToString(string aPrefix)
        {
            string result = "{ ";
            foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
            {
                // Same rule with "{ " as the start; each pair goes on its own line, indented by
                // the prefix plus three spaces, and children get that deeper prefix.
                if (result.Length > 3)
                {
                    result += ", ";
                }
                result += "\n" + aPrefix + "   ";
                result += "\"" + Escape(pair.Key) + "\" : " + pair.Value.ToString(aPrefix + "   ");
            }
            result += "\n" + aPrefix + "}";
            return result;
        }

        public override void Serialize(BinaryWriter aWriter)
        {
            // Object layout: tag, child count, then each key followed by its child's own
            // serialized form.
            aWriter.Write((byte)2);
            aWriter.Write(m_Dict.Count);
            foreach (string key in m_Dict.Keys)
            {
                aWriter.Write(key);
                m_Dict[key].Serialize(aWriter);
            }
        }
    }

    public class JSONData : JSONNode
    {
        /// <summary>
        /// Every value is stored as text; the number and bool constructors go through the base
        /// class's As setters.
        /// </summary>
        private string m_Data;

        public JSONData(string aData)
        {
            m_Data = aData;
        }

        public JSONData(float aData)
        {
            AsFloat = aData;
        }

        public JSONData(double aData)
        {
            AsDouble = aData;
        }

        public JSONData(bool aData)
        {
            AsBool = aData;
        }

        public JSONData(int aData)
        {
            AsInt = aData;
        }

        public override string Value
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        public override string ToString()
        {
            // Always quoted, so numbers and booleans also print as JSON strings.
            return "\"" + Escape(m_Data) + "\"";
        }

        public override string ToString(string aPrefix)
        {
            return "\"" + Escape(m_Data) + "\"";
        }

        public override void Serialize(BinaryWriter aWriter)
        {
            // Picks the binary form by writing each typed reading into a probe and keeping the
            // first whose text equals the stored text. Int is tried before float, double and bool,
            // and anything else is written as a string.
            JSONData probe = new JSONData(string.Empty);

            probe.AsInt = AsInt;
            if (probe.m_Data == m_Data)
            {
                aWriter.Write((byte)4);
                aWriter.Write(AsInt);
                return;
            }

            probe.AsFloat = AsFloat;
            if (probe.m_Data == m_Data)
            {
                aWriter.Write((byte)7);
                aWriter.Write(AsFloat);
                return;
            }

            probe.AsDouble = AsDouble;
            if (probe.m_Data == m_Data)
            {
                aWriter.Write((byte)5);
                aWriter.Write(AsDouble);
                return;
            }

            probe.AsBool = AsBool;
            if (probe.m_Data == m_Data)
            {
                aWriter.Write((byte)6);
                aWriter.Write(AsBool);
                return;
            }

            aWriter.Write((byte)3);
            aWriter.Write(m_Data);
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }
}
