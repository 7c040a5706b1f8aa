using System.Collections.Generic;

namespace welsaVik.JSON
{
    /// <summary>
    /// Any value that JsonParser reads: an object, an array, a string, a number, true, false or
    /// null.
    /// </summary>
    public abstract class JsonValue
    {
    }

    public class JsonObject : JsonValue
    {
        private Dictionary<string, JsonValue> m_Members = new Dictionary<string, JsonValue>();

        /// <summary>
        /// The member's value; a name that the object does not hold throws KeyNotFoundException.
        /// </summary>
        public JsonValue this[string name]
        {
            get { return m_Members[name]; }
            set { m_Members[name] = value; }
        }
    }

    public class JsonArray : JsonValue
    {
        public List<JsonValue> Items = new List<JsonValue>();
    }

    public class JsonString : JsonValue
    {
        private string m_Value;

        public JsonString(string value)
        {
            m_Value = value;
        }

        public override string ToString()
        {
            return m_Value;
        }
    }

    public class JsonNumber : JsonValue
    {
        public double Value;

        public JsonNumber(double value)
        {
            Value = value;
        }
    }

    public class JsonBoolean : JsonValue
    {
        public bool Value;

        public JsonBoolean(bool value)
        {
            Value = value;
        }
    }

    public class JsonNull : JsonValue
    {
    }
}
