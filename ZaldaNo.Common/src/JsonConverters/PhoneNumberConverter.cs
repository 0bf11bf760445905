using Newtonsoft.Json;
using System;

namespace ZaldaNo.Common.JsonConverters
{
    /// <summary>
    /// Reads and writes PhoneNumber as a plain JSON string. A value that is not a phone number
    /// reads as null, so one bad phone does not fail the whole reply; a masked value keeps its mask.
    /// </summary>
    public class PhoneNumberConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(PhoneNumber);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var val = serializer.Deserialize<string>(reader);
            if (val != null && val.Contains("*") && (val.Length == 10 || val.Length == 12 || val.Length == 14))
            {
                return new PhoneNumber(val, true);
            }

            return PhoneNumber.SafeCreatePhoneNumber(val);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((value as PhoneNumber)?.Compressed);
        }
    }
}
