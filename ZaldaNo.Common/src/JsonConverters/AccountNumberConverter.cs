/*
 * Maps AccountNumber values to and from plain JSON strings for Newtonsoft.Json. Reading turns a
 * JSON string into an AccountNumber through TryCreateAccountNumber, and writing emits the Number
 * text.
 */
using Newtonsoft.Json;
using System;

namespace ZaldaNo.Common.JsonConverters
{
    public class AccountNumberConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(AccountNumber);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var val = serializer.Deserialize<string>(reader);
            if (val == null)
            {
                return null;
            }

            // Any value containing '*' becomes null rather than an error, so a masked number
            // deserializes as null instead of throwing below.
            if (val.Contains("*"))
            {
                return null;
            }

            if (AccountNumber.TryCreateAccountNumber(val, out AccountNumber accountNumber))
            {
                return accountNumber;
            }

            // Reached only for a non-null string without '*' that TryCreateAccountNumber rejects.
            throw new Exception("Could not deserialize account number: " + val);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is AccountNumber accountNumber)
            {
                writer.WriteValue(accountNumber?.Number);
                return;
            }

            throw new Exception("Could not serialize account number: " + value);
        }
    }
}
