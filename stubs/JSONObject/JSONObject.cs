// Stands in for the JSONObject library (global JSONObject): parses JSON text into a tree read by field name.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public class JSONObject
{
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type = Type.NULL;
	public string str;
	public double n;
	public bool b;
	public List<JSONObject> list;
	public List<string> keys;

	public JSONObject() { }

	public JSONObject(string json)
	{
		int i = 0;
		Parse(json ?? "", ref i, this);
	}

	public bool HasField(string name) { return keys != null && keys.Contains(name); }

	public JSONObject GetField(string name)
	{
		int i = keys != null ? keys.IndexOf(name) : -1;
		return i >= 0 ? list[i] : null;
	}

	public static implicit operator bool(JSONObject o) { return (object)o != null; }

	static void Skip(string s, ref int i) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }

	static void Parse(string s, ref int i, JSONObject into)
	{
		Skip(s, ref i);
		if (i >= s.Length) return;
		char c = s[i];
		if (c == '{' || c == '[')
		{
			bool obj = c == '{';
			into.type = obj ? Type.OBJECT : Type.ARRAY;
			into.list = new List<JSONObject>();
			if (obj) into.keys = new List<string>();
			i++;
			for (Skip(s, ref i); i < s.Length && s[i] != (obj ? '}' : ']'); Skip(s, ref i))
			{
				if (s[i] == ',') { i++; continue; }
				if (obj)
				{
					into.keys.Add(ReadString(s, ref i));
					Skip(s, ref i);
					if (i < s.Length && s[i] == ':') i++;
				}
				var child = new JSONObject();
				Parse(s, ref i, child);
				into.list.Add(child);
			}
			i++;
		}
		else if (c == '"') { into.type = Type.STRING; into.str = ReadString(s, ref i); }
		else
		{
			int start = i;
			while (i < s.Length && ",}] \t\r\n".IndexOf(s[i]) < 0) i++;
			string word = s.Substring(start, i - start);
			if (word == "true" || word == "false") { into.type = Type.BOOL; into.b = word == "true"; }
			else if (word != "null" && double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out into.n)) into.type = Type.NUMBER;
		}
	}

	static string ReadString(string s, ref int i)
	{
		var sb = new StringBuilder();
		for (i++; i < s.Length && s[i] != '"'; i++)
		{
			if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
			char e = s[++i];
			if (e == 'u' && i + 4 < s.Length) { sb.Append((char)int.Parse(s.Substring(i + 1, 4), NumberStyles.HexNumber)); i += 4; }
			else sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e == 'r' ? '\r' : e == 'b' ? '\b' : e == 'f' ? '\f' : e);
		}
		i++;
		return sb.ToString();
	}
}
