using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZaldaNo.Common.JsonConverters
{
	/// <summary>
	/// Convertor to handle WCF Data Service responses
	/// 
	/// who decided d.results is a good name to use?
	/// </summary>
	/// <seealso cref="Newtonsoft.Json.JsonConverter{System.Collections.IList}" />
	public class ODATAListConverter : JsonConverter<IList>
	{
		/// <summary>
		/// Reads {"results":[{...},...]} starting with the reader on the opening brace and leaves
		/// it on the matching closing brace. "results" must be the first property, and nothing may
		/// follow the array.
		/// </summary>
		public override IList ReadJson(JsonReader reader, Type objectType, IList existingValue, bool hasExistingValue,
			JsonSerializer serializer)
		{
			if (!objectType.IsGenericType)
			{
				throw new Exception("object type is not generic: " + objectType);
			}

			Type itemType = objectType.GenericTypeArguments[0];

			if (reader.TokenType != JsonToken.StartObject)
			{
				throw new Exception("Expected StartObject: " + reader.TokenType + "," + reader.Value);
			}

			reader.Read(); // Move down into the data object for the actual data
			if (reader.TokenType != JsonToken.PropertyName || !"results".Equals(reader.Value))
			{
				throw new Exception("Expected PropertyName: " + reader.TokenType + "," + reader.Value);
			}

			reader.Read(); // Move to the start of the array
			if (reader.TokenType != JsonToken.StartArray)
			{
				throw new Exception("Expected StartArray: " + reader.TokenType + "," + reader.Value);
			}

			// objectType must be a constructible generic list with a parameterless constructor.
			// Its first type argument supplies the item type.
			var list = (IList)Activator.CreateInstance(objectType);

			reader.Read(); // Start reading from the array
			while (reader.TokenType != JsonToken.EndArray)
			{
				// Every array element must be an object, so an array of primitives or nulls throws
				// here.
				if (reader.TokenType != JsonToken.StartObject)
				{
					throw new Exception("Expected StartObject: " + reader.TokenType + "," + reader.Value);
				}

				// Deserialize leaves the reader on the item's own EndObject, and the check below
				// relies on that position.
				object item = serializer.Deserialize(reader, itemType);
				list.Add(item);

				if (reader.TokenType != JsonToken.EndObject)
				{
					throw new Exception("Expected EndObject: " + reader.TokenType + "," + reader.Value);
				}

				reader.Read(); // Continue to next item
			}

			reader.Read(); // Move out of the inner object
			if (reader.TokenType != JsonToken.EndObject)
			{
				throw new Exception("Expected EndObject: " + reader.TokenType + "," + reader.Value);
			}

			return list;
		}

		public override void WriteJson(JsonWriter writer, IList value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}
}
