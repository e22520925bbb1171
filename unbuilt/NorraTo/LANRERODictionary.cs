/*
 * A generic dictionary that adds an optional default for missing keys on read, a setter that can
 * store nulls, and XML round-tripping as items/item/key/value elements. WriteXml and ReadXml form
 * the IXmlSerializable pair, while GetAsXML and SetFromXML wrap them for strings. The other
 * helpers render entries to StringList or compare key sets against another instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Runtime.Serialization;
using System.IO;

namespace NorraTo
{
    [Serializable]
    public class LANRERODictionary<KeyType, ValueType> : 
        Dictionary<KeyType, ValueType>, IXmlSerializable
    {
        private bool FAllowNulls;
        public bool AllowNulls { get {return FAllowNulls;} set {FAllowNulls = value;} }

        /// <summary>
        /// Read only by the indexer's getter, together with DefaultValue; GetValue ignores both.
        /// </summary>
        public bool UseDefaultValue;
        public ValueType DefaultValue;

        public LANRERODictionary():base()
        {
        }

        /// <summary>
        /// Passes the data to the base Dictionary, which restores the entries; nothing here reads
        /// back AllowNulls, UseDefaultValue or DefaultValue, so they keep their default values.
        /// </summary>
        public LANRERODictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public new ValueType this[KeyType Key]
        {
            get
            {
                // A missing key yields DefaultValue only when UseDefaultValue is true; otherwise
                // the base indexer is used, and it throws KeyNotFoundException for a missing key.
                if(ContainsKey(Key) || !UseDefaultValue)
                    return base[Key];
                else
                    return DefaultValue;
            }
            set
            {
                // Only a null value with AllowNulls set takes the else branch, which removes any
                // existing entry and adds the key again mapped to null.
                if(value!=null || !AllowNulls)
                    base[Key] = value;
                else
                {
                    if(ContainsKey(Key))
                        Remove(Key);
                    Add(Key, value);
                }
            }
        }

        /// <summary>
        /// The parameter hides the DefaultValue field, so the caller's fallback is returned for a
        /// missing key.
        /// </summary>
        public ValueType GetValue(KeyType Key, ValueType DefaultValue)
        {
            if(ContainsKey(Key))
                return this[Key];
            else
                return DefaultValue;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader Reader)
        {
            XmlSerializer KeySerializer = new XmlSerializer(typeof(KeyType));
            XmlSerializer ValueSerializer = new XmlSerializer(typeof(ValueType));

            // The reader is expected to sit on a wrapper node that is stepped over; an empty
            // wrapper or end of input leaves the dictionary unchanged.
            bool WasEmpty = Reader.IsEmptyElement;
            Reader.Read();
            if (WasEmpty || (Reader.NodeType == System.Xml.XmlNodeType.None))
                return;

            Reader.ReadStartElement("items");
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement
                && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                Reader.ReadStartElement("item");

                Reader.ReadStartElement("key");
                // Key and value are read by XmlSerializer for their types, so the element names
                // inside key and value come from that serializer.
                KeyType key = (KeyType)KeySerializer.Deserialize(Reader);
                Reader.ReadEndElement();

                Reader.ReadStartElement("value");
                ValueType value = (ValueType)ValueSerializer.Deserialize(Reader);
                Reader.ReadEndElement();

                // Goes through Add, so a duplicate key in the XML throws ArgumentException.
                this.Add(key, value);

                Reader.ReadEndElement();
                // Skips whitespace between item elements so the loop test sees the next element or
                // the closing tag.
                Reader.MoveToContent();
            }
            try
            {
                // Consumes the end tag where the loop stopped; any exception here is swallowed.
                Reader.ReadEndElement();
            }
            catch
            {
            }
        }

        public void WriteXml(System.Xml.XmlWriter Writer)
        {
            XmlSerializer KeySerializer = new XmlSerializer(typeof(KeyType));
            XmlSerializer ValueSerializer = new XmlSerializer(typeof(ValueType));

            // Only the items element is written; when XmlSerializer calls this method, it writes
            // the wrapper element itself.
            Writer.WriteStartElement("items");
            foreach (KeyValuePair<KeyType, ValueType> pair in this)
            {
                Writer.WriteStartElement("item");

                Writer.WriteStartElement("key");
                KeySerializer.Serialize(Writer, pair.Key);
                Writer.WriteEndElement();

                Writer.WriteStartElement("value");
                ValueSerializer.Serialize(Writer, pair.Value);
                Writer.WriteEndElement();

                Writer.WriteEndElement();
            }
            Writer.WriteEndElement();
        }

        #endregion

        public string GetAsXML()
        {
            StringWriter StringOut = new StringWriter();
            XmlWriter Writer = XmlWriter.Create(StringOut);
            
            Writer.WriteStartDocument();
            this.WriteXml(Writer);
            Writer.WriteEndDocument();
            
            // Closing flushes the writer, which is needed before StringOut holds the whole text.
            Writer.Close();
            string Result = StringOut.ToString();
            return Result;
        }

        public void SetFromXML(string XML)
        {
            // Clearing happens first, so on an exception the dictionary keeps only the entries
            // read before the failure, and an empty or null string leaves it empty.
            this.Clear();
            try
            {
                if (XML.Length > 0)
                {
                    StringReader StringIn = new StringReader(XML);
                    XmlReader Reader = XmlReader.Create(StringIn);

                    // For GetAsXML output this lands on the XML declaration, which ReadXml steps
                    // over as its wrapper so that items comes next.
                    Reader.Read();
                    this.ReadXml(Reader);
                }
            }
            catch
            {
            }
        }

        public StringList ToStringList(string ValueSeperator)
        {
            StringList Result = new StringList();
            foreach (KeyValuePair<KeyType, ValueType> pair in this)
                Result.Add(pair.Key.ToString() + ValueSeperator + (pair.Value == null ? "" : pair.Value.ToString()));
            return Result;
        }

        public StringList GetValues()
        {
            StringList Result = new StringList();
            foreach (KeyValuePair<KeyType, ValueType> pair in this)
                Result.Add(pair.Value == null ? "" : pair.Value.ToString());
            return Result;
        }

        /// <summary>
        /// A linear scan that returns the first match in enumeration order, or default(KeyType) if
        /// none matches, which cannot be told apart from a stored default key.
        /// </summary>
        public KeyType FindKeyForValue(ValueType Value)
        {
            foreach (KeyValuePair<KeyType, ValueType> pair in this)
                if (pair.Value.Equals(Value))
                    return pair.Key;
            return default(KeyType);
        }

        public void Add(KeyType Key, ValueType Value)
        {
            // Throws ArgumentException if the key already exists.
            base.Add(Key, Value);
        }

        public void RemoveEmptyStringValues()
        {
            List<KeyType> KeysToRemove = new List<KeyType>();
            // Keys are gathered first because removing entries while enumerating the dictionary
            // would invalidate the enumerator; null values are kept.
            foreach (KeyValuePair<KeyType, ValueType> pair in this)
                if (pair.Value != null)
                    if (pair.Value.ToString().Length == 0)
                        KeysToRemove.Add(pair.Key);

            foreach (KeyType value in KeysToRemove)
                Remove(value);
        }

        public void AddDictionary(LANRERODictionary<KeyType, ValueType> Source)
        {
            // Stops at the first duplicate key with an exception, leaving earlier entries added.
            foreach (KeyValuePair<KeyType, ValueType> pair in Source)
                Add(pair.Key, pair.Value);
        }

        public List<KeyType> GetCommonKeys(LANRERODictionary<KeyType, ValueType> Other)
        {
            // Keys of this dictionary found in Other, in this dictionary's enumeration order.
            List<KeyType> KeysIHave=new List<KeyType>();
            foreach (KeyValuePair<KeyType, ValueType> pair in this)
                if (Other.ContainsKey(pair.Key))
                    KeysIHave.Add(pair.Key);

            return KeysIHave;
        }

        //Returns True if all keys in this dictionary are found in the Other dictionary (regardless of what their values are)
        public bool HasEqualKeysTo(LANRERODictionary<KeyType, ValueType> Other)
        {
            // For {a,b} and {a,c} the counts are 2 and 2, but only a is shared, so 1 is not 2 and
            // the result is false.
            if (Other.Count == Count)
            {
                List<KeyType> KeysIHave = GetCommonKeys(Other);
                return (KeysIHave.Count == this.Keys.Count);
            }
            return false;
        }

        //Returns True if all keys in the Other dictionary are found in this dictionary (regardless of what their values are)
        public bool ContainsAllKeysOf(LANRERODictionary<KeyType, ValueType> Other)
        {
            // For this {a,b,c} and Other {a,b}, 3 is at least 2 and both of Other's keys are
            // shared, so 2 equals 2 and the result is true.
            if (Count >= Other.Count)
            {
                List<KeyType> KeysIHave = GetCommonKeys(Other);
                return (KeysIHave.Count == Other.Keys.Count);
            }
            return false;
        }
    }
}
