/*
 * Helpers for null-argument checks, camelCase JSON serialization, and mapping enum values to and
 * from their DisplayAttribute names. GetDisplayName and GetFromName form a pair: the first reads
 * the Display name of a value, and the second searches an enum's fields for one whose Display name
 * matches, using the field's own name only when the field has no Display attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ZaldaNo.Common.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Throws an ArgumentNullException when the target is null
        /// </summary>
        /// <param name="self">The target of this reflection method</param>
        /// <param name="parameterName">Exception details</param>
        public static void ThrowIfNull(this object self, string parameterName)
        {
            if (self == null) throw new ArgumentNullException(parameterName);
        }

        public static string ToJson(this object self, Formatting formatting = Formatting.Indented )
        {
            // Reference loops are skipped rather than throwing, null members are left out, and
            // property names are camelCased.
            JsonSerializerSettings jsonSerializerSettings =
                new JsonSerializerSettings
                {
                    ReferenceLoopHandling   = ReferenceLoopHandling.Ignore,
                    NullValueHandling       = NullValueHandling.Ignore,
                    ContractResolver        = new CamelCasePropertyNamesContractResolver()
                };
            return JsonConvert.SerializeObject(self, formatting, jsonSerializerSettings);
        }

        public static string GetDisplayName<T>(this T enumValue)
        {
            // Looks up the member named by the value's string form; if there is no such member, or
            // it carries no DisplayAttribute, the result is null.
            var member = enumValue.GetType()
               ?.GetMember(enumValue.ToString())
               ?.FirstOrDefault();

            return member?.GetCustomAttribute<DisplayAttribute>()
               ?.Name;
        }

        public static T GetFromName<T>(string name)
        {
            var type = typeof(T);

            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(DisplayAttribute)) as DisplayAttribute;

                // A field with a Display attribute matches only on that Name, never on its field
                // name.
                if (attribute != null)
                {
                    if (attribute.Name == name)
                    {
                        return (T)field.GetValue(null);
                    }
                }
                else
                {
                    if (field.Name == name)
                    {
                        return (T)field.GetValue(null);
                    }
                }
            }

            throw new ArgumentOutOfRangeException(nameof(name));
        }
	}
}
