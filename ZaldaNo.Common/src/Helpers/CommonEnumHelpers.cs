/*
 * Reflection helpers over enum types: list member names as a comma-joined string or as a list, or
 * read a value's DescriptionAttribute text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace ZaldaNo.Common.Helpers
{
	public static class CommonEnumHelpers
	{
		public static string EnumToCommaSeparatedString(Type enumType)
		{
			// Non-enum types are rejected with a plain Exception before Enum.GetNames runs.
			if (!enumType.IsEnum) throw new Exception("Types passed to EnumToCommaSeparatedString must be an enum");

			return string.Join(",", Enum.GetNames(enumType));
		}

		public static List<string> EnumToListOfStrings(Type enumType)
		{
			if (!enumType.IsEnum) throw new Exception("Types passed to EnumToCommaSeparatedString must be an enum");

			return Enum.GetNames(enumType).ToList();
		}

		// Get enum description value if applied on constant
		public static string GetDescription(Enum value)
		{
			Type type = value.GetType();
			// GetName returns null when no named constant has this value, for example a combined
			// flags value, and the method then returns null.
			string name = Enum.GetName(type, value);
			if (name != null)
			{
				FieldInfo field = type.GetField(name);
				if (field != null)
					if (Attribute.GetCustomAttribute(field, typeof (DescriptionAttribute)) is DescriptionAttribute attr)
					{
						return attr.Description;
					}
			}

			return null;
		}
	}
}
