// Stand-in for the single-file SimpleJSON parser: hands the parsing on to Newtonsoft.Json.
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON) { return new JSONNode(JToken.Parse(aJSON)); }
	}

	/// <summary>A missing key or index gives an empty node that reads as null.</summary>
	public class JSONNode
	{
		readonly JToken token;
		internal JSONNode(JToken token) { this.token = token; }

		public virtual JSONNode this[int aIndex]
		{
			get { return new JSONNode(token is JArray a && aIndex >= 0 && aIndex < a.Count ? a[aIndex] : null); }
		}
		public virtual JSONNode this[string aKey]
		{
			get { return new JSONNode(token is JObject o ? o[aKey] : null); }
		}
		public static implicit operator string(JSONNode d)
		{
			return d?.token == null || d.token.Type == JTokenType.Null ? null : d.token.Type == JTokenType.String ? (string)d.token : d.token.ToString();
		}
	}
}
