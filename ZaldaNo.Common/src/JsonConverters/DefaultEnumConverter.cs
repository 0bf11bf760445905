using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace ZaldaNo.Common.JsonConverters
{
    /// <summary>
    /// Writes an enum by name and reads it from its name or number. A value the enum does not know
    /// becomes its UnknownValue member (else its default) instead of failing the whole reply.
    /// </summary>
    public class DefaultEnumConverter : StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var enumType = Nullable.GetUnderlyingType(objectType) ?? objectType;
            if (reader.TokenType == JsonToken.Null)
            {
                return enumType == objectType ? Activator.CreateInstance(enumType) : null;
            }

            try
            {
                var value = base.ReadJson(reader, objectType, existingValue, serializer);
                if (value != null && Enum.IsDefined(enumType, value))
                {
                    return value;
                }
            }
            catch (JsonSerializationException)
            {
            }

            return Enum.IsDefined(enumType, "UnknownValue") ? Enum.Parse(enumType, "UnknownValue") : Activator.CreateInstance(enumType);
        }
    }
}
