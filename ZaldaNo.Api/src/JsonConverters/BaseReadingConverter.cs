/*
 * Reads a polymorphic meter reading from JSON by looking at its ReadingType field and building the
 * matching concrete subclass. BaseReadingConverter loads the object, maps the type name to a
 * subclass, then deserializes again with shared settings whose contract resolver supplies no
 * converter for concrete BaseReading subclasses, so the inner call maps properties directly
 * instead of passing through a converter. Writing is left to Json.NET's default handling.
 */
using System;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace ZaldaNo.Api.JsonConverters
{
    public class BaseReadingConverter : JsonConverter<BaseReading>
    {
        /// <summary>
        /// Static and shared by every ReadJson call; holding the resolver here lets Json.NET reuse
        /// its cached contracts.
        /// </summary>
        private static JsonSerializerSettings specifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseReadingSpecifiedConcreteClassConverter() };

        /// <summary>
        /// With CanWrite false Json.NET serializes readings itself and does not call WriteJson.
        /// </summary>
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, BaseReading value, JsonSerializer serializer)
        {
            throw new Exception("This should never happen because it is an abstract type");
        }

        public override BaseReading ReadJson(JsonReader reader, Type objectType, BaseReading existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            JObject jsonObject = JObject.Load(reader);
            // Enum.TryParse is case-sensitive and also accepts numeric strings, so "TOU" gives TOU
            // and "2" gives Demand.
            var typeString = jsonObject["ReadingType"].Value<string>();
            if (!Enum.TryParse<ReadingTypeEnum>(typeString, out var readingType))
            {
                throw new Exception("Unrecognized reading type: " + typeString);
            }
            // A name like "UnknownValue", or a number outside the defined values such as "9",
            // parses successfully yet matches no case and ends in the default throw.
            switch (readingType)
            {
                case ReadingTypeEnum.Standard:
                    // The loaded object is turned back into text and parsed again with the
                    // concrete type, so ReadingType and every other field are read a second time.
                    return JsonConvert.DeserializeObject<StandardReading>(jsonObject.ToString(), specifiedSubclassConversion);
                case ReadingTypeEnum.TOU:
                    return JsonConvert.DeserializeObject<TOUReading>(jsonObject.ToString(), specifiedSubclassConversion);
                case ReadingTypeEnum.Demand:
                    return JsonConvert.DeserializeObject<DemandReading>(jsonObject.ToString(), specifiedSubclassConversion);
                case ReadingTypeEnum.PictureUpload:
                    return JsonConvert.DeserializeObject<PictureUploadReading>(jsonObject.ToString(), specifiedSubclassConversion);
                default:
                    throw new Exception("unrecognized type: " + readingType.ToString());
            }
        }
    }

    public class BaseReadingSpecifiedConcreteClassConverter: DefaultContractResolver
    {
        protected override JsonConverter ResolveContractConverter(
            Type objectType)
        {
            // Returning null leaves concrete subclasses with no converter, while BaseReading
            // itself still goes through the default lookup.
            if (typeof(BaseReading).IsAssignableFrom(objectType)
                && !objectType.IsAbstract)
                return null;
            return base.ResolveContractConverter(objectType);
        }
    }
}
