// Stand-in for JsonFx (JsonFx.Json.JsonReader): reads JSON onto public fields through System.Text.Json.
using System.Text.Json;

namespace JsonFx.Json
{
	public class JsonReader
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static T Deserialize<T>(string value)
		{
			return JsonSerializer.Deserialize<T>(value, options);
		}
	}
}
