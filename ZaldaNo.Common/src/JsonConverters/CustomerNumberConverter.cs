/*
 * Maps CustomerNumber values to and from JSON strings for Newtonsoft.Json, parsing with
 * TryCreateCustomerNumber on read and writing the Number text on write.
 */
using Newtonsoft.Json;
using System;

namespace ZaldaNo.Common.JsonConverters
{
    public class CustomerNumberConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(CustomerNumber);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // No null or '*' check comes before parsing here, so a JSON null or a masked value
            // goes straight to TryCreateCustomerNumber and throws below if that call rejects it.
            string val = serializer.Deserialize<string>(reader);
            if (CustomerNumber.TryCreateCustomerNumber(val, out CustomerNumber customerNumber))
            {
                return customerNumber;
            }
            throw new Exception("Could not deserialize account number: " + val);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is CustomerNumber customerNumber)
            {
                writer.WriteValue(customerNumber?.Number);
                return;
            }
            throw new Exception("Could not serialize account number: " + value);
        }
    }
}
