// Stand-in for the Android platform (Mono.Android): Org.Json, as far as the app uses it. A real JSON parser and writer
// that behave as Android's org.json does (insertion order, "\/" escaping, getters that coerce or throw JSONException).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string s) : base(s) { }
    }

    /// <summary>
    /// Values are kept as .NET values: string, long (integers), double, bool, JSONObject, List&lt;object&gt; (arrays)
    /// and Null (JSON null).
    /// </summary>
    public class JSONObject : Java.Lang.Object
    {
        internal static readonly object Null = new NullValue();
        readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();

        public JSONObject() { }

        public JSONObject(string json)
        {
            if (json == null) throw new JSONException("Value null cannot be converted to JSONObject");
            var parser = new Parser(json);
            var value = parser.ReadValue();
            if (!(value is JSONObject o)) throw Mismatch(value, "JSONObject");
            values.AddRange(o.values);
        }

        /// <summary>Sets the value (a string, number, boolean or JSONObject boxed as a Java object); null removes the name.</summary>
        public JSONObject Put(string name, Java.Lang.Object value)
        {
            if (name == null) throw new JSONException("Names must be non-null");
            int i = values.FindIndex(p => p.Key == name);
            if (value == null)
            {
                if (i >= 0) values.RemoveAt(i);
                return this;
            }
            object v;
            if (value is JSONObject) v = value;
            else if (value.Value is int n) v = (long)n;
            else v = value.Value ?? value.ToString();
            if (v is double d && (double.IsNaN(d) || double.IsInfinity(d))) throw new JSONException("Forbidden numeric value: " + d);
            if (i >= 0) values[i] = new KeyValuePair<string, object>(name, v);
            else values.Add(new KeyValuePair<string, object>(name, v));
            return this;
        }

        public string GetString(string name) => ToJavaString(Get(name));

        public int GetInt(string name)
        {
            object v = Get(name);
            switch (v)
            {
                case long l: return (int)l;
                // A double outside the int range gives an unspecified value in C#, while Java's
                // cast clamps it to Integer.MIN_VALUE or MAX_VALUE.
                case double d: return (int)d;
                case string s when double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsed): return (int)parsed;
            }
            throw Mismatch(name, v, "int");
        }

        public JSONObject GetJSONObject(string name)
        {
            object v = Get(name);
            return v as JSONObject ?? throw Mismatch(name, v, "JSONObject");
        }

        object Get(string name)
        {
            foreach (var p in values) if (p.Key == name) return p.Value;
            throw new JSONException("No value for " + name);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb, this);
            return sb.ToString();
        }

        static JSONException Mismatch(string name, object value, string type) =>
            new JSONException("Value " + ToJavaString(value) + " at " + name + " of type " + JavaType(value) + " cannot be converted to " + type);

        static JSONException Mismatch(object value, string type) =>
            new JSONException("Value " + ToJavaString(value) + " of type " + JavaType(value) + " cannot be converted to " + type);

        static string JavaType(object v)
        {
            switch (v)
            {
                case string _: return "java.lang.String";
                case long _: return "java.lang.Long";
                case double _: return "java.lang.Double";
                case bool _: return "java.lang.Boolean";
                case JSONObject _: return "org.json.JSONObject";
                case List<object> _: return "org.json.JSONArray";
                default: return "org.json.JSONObject$1";
            }
        }

        /// <summary>What String.valueOf gives for the value in Java.</summary>
        static string ToJavaString(object v)
        {
            switch (v)
            {
                case string s: return s;
                case bool b: return b ? "true" : "false";
                case long l: return l.ToString(CultureInfo.InvariantCulture);
                // Java uses scientific notation below 1e-3 and from 1e7 up, giving 1.0E-4 or
                // 1.0E7. "R" writes these as 0.0001 or 10000000 instead.
                case double d: return d == Math.Floor(d) && Math.Abs(d) < 1e7 ? d.ToString("0.0", CultureInfo.InvariantCulture) : d.ToString("R", CultureInfo.InvariantCulture);
                case JSONObject _:
                case List<object> _:
                    var sb = new StringBuilder();
                    Write(sb, v);
                    return sb.ToString();
                default: return "null";
            }
        }

        static void Write(StringBuilder sb, object v)
        {
            switch (v)
            {
                case JSONObject o:
                    sb.Append('{');
                    for (int i = 0; i < o.values.Count; i++)
                    {
                        if (i > 0) sb.Append(',');
                        WriteString(sb, o.values[i].Key);
                        sb.Append(':');
                        Write(sb, o.values[i].Value);
                    }
                    sb.Append('}');
                    break;
                case List<object> a:
                    sb.Append('[');
                    for (int i = 0; i < a.Count; i++)
                    {
                        if (i > 0) sb.Append(',');
                        Write(sb, a[i]);
                    }
                    sb.Append(']');
                    break;
                case string s: WriteString(sb, s); break;
                case bool b: sb.Append(b ? "true" : "false"); break;
                case long l: sb.Append(l.ToString(CultureInfo.InvariantCulture)); break;
                case double d:
                    // Android writes a double that holds a whole number as an integer.
                    if (d == (long)d) sb.Append(((long)d).ToString(CultureInfo.InvariantCulture));
                    else sb.Append(d.ToString("R", CultureInfo.InvariantCulture));
                    break;
                case NullValue _: sb.Append("null"); break;
                default: WriteString(sb, v.ToString()); break;
            }
        }

        static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': case '\\': case '/': sb.Append('\\').Append(c); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c <= 0x1F) sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        sealed class NullValue
        {
            public override string ToString() => "null";
        }

        sealed class Parser
        {
            readonly string text;
            int pos;

            public Parser(string text)
            {
                this.text = text.Length > 0 && text[0] == '\uFEFF' ? text.Substring(1) : text;
            }

            JSONException Error(string message) => new JSONException(message + " at character " + pos + " of " + text);

            char Next()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
                if (pos >= text.Length) throw Error("End of input");
                return text[pos];
            }

            public object ReadValue()
            {
                char c = Next();
                switch (c)
                {
                    case '{': return ReadObject();
                    case '[': return ReadArray();
                    case '"': return ReadString();
                }
                int start = pos;
                while (pos < text.Length && ",:]}/\\\"[{;=# \t\r\n".IndexOf(text[pos]) < 0) pos++;
                string literal = text.Substring(start, pos - start);
                switch (literal)
                {
                    case "": throw Error("Expected literal value");
                    case "true": return true;
                    case "false": return false;
                    case "null": return Null;
                }
                // Android returns an Integer for values within int range and reads 0x hex and
                // leading-zero octal. Here every integer is a long, "0x10" throws and "010" reads
                // as 10.
                if (literal.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(literal, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
                if (double.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
                throw Error("Unexpected literal " + literal);
            }

            JSONObject ReadObject()
            {
                pos++;
                var o = new JSONObject();
                if (Next() == '}') { pos++; return o; }
                while (true)
                {
                    // Android also accepts unquoted names, '=' or '=>' in place of ':' and ';' in
                    // place of ','. This parser accepts only the strict forms.
                    if (Next() != '"') throw Error("Expected a name");
                    string name = ReadString();
                    if (Next() != ':') throw Error("Expected ':' after " + name);
                    pos++;
                    object value = ReadValue();
                    int i = o.values.FindIndex(p => p.Key == name);
                    if (i >= 0) o.values[i] = new KeyValuePair<string, object>(name, value);
                    else o.values.Add(new KeyValuePair<string, object>(name, value));
                    char c = Next();
                    pos++;
                    if (c == '}') return o;
                    if (c != ',') throw Error("Unterminated object");
                }
            }

            List<object> ReadArray()
            {
                pos++;
                var a = new List<object>();
                if (Next() == ']') { pos++; return a; }
                while (true)
                {
                    a.Add(ReadValue());
                    char c = Next();
                    pos++;
                    if (c == ']') return a;
                    if (c != ',') throw Error("Unterminated array");
                }
            }

            string ReadString()
            {
                pos++;
                var sb = new StringBuilder();
                while (true)
                {
                    if (pos >= text.Length) throw Error("Unterminated string");
                    char c = text[pos++];
                    if (c == '"') return sb.ToString();
                    if (c != '\\') { sb.Append(c); continue; }
                    if (pos >= text.Length) throw Error("Unterminated escape sequence");
                    char e = text[pos++];
                    switch (e)
                    {
                        case 'u':
                            if (pos + 4 > text.Length || !int.TryParse(text.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
                                throw Error("Unterminated escape sequence");
                            sb.Append((char)code);
                            pos += 4;
                            break;
                        case 't': sb.Append('\t'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 'f': sb.Append('\f'); break;
                        default: sb.Append(e); break;
                    }
                }
            }
        }
    }
}
