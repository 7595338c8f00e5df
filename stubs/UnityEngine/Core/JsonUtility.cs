// Stand-in for UnityEngine.JsonUtility: public and [SerializeField] fields through System.Text.Json; missing keys keep the field's value.
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static string ToJson(object obj)
		{
			if (obj == null)
				return "";
			using var stream = new MemoryStream();
			using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
				Serialization.Write(writer, obj, obj.GetType(), 0);
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrEmpty(json))
				return default;
			using JsonDocument document = JsonDocument.Parse(json, Serialization.documentOptions);
			// A type deriving from Object gives null in this stub; Unity throws ArgumentException
			// for such types.
			return (T)Serialization.FromElement(document.RootElement, typeof(T), null, false);
		}
	}
}
