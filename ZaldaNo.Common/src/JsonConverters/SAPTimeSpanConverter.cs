/*
 * Reads and writes non-nullable TimeSpan JSON strings in the same PT01H05M09S layout, dropping any
 * days part.
 */
using System;
using Newtonsoft.Json;

namespace ZaldaNo.Common.JsonConverters
{
    public class SAPTimeSpanConverter : JsonConverter<TimeSpan>
    {
         public const string TimeSpanFormatString = @"\P\Thh\Hmm\Mss\S";

        public override void WriteJson(JsonWriter writer, TimeSpan value, JsonSerializer serializer)
        {
            String formatted = value.ToString(TimeSpanFormatString) ?? "";
            writer.WriteValue(formatted);
        }

        public override TimeSpan ReadJson(JsonReader reader, Type objectType, TimeSpan existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // On a failed parse TryParseExact leaves value at TimeSpan.Zero, so unmatched text
            // reads as zero rather than throwing.
            TimeSpan.TryParseExact((string) reader.Value, TimeSpanFormatString, null, out var value);
            return value;
        }
    }
}
