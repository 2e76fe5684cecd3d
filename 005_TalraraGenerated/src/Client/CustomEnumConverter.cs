#nullable enable

using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.Json;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// Custom type convertor used for converting a string to an enum by its JSON value.
    /// </summary>
    /// <typeparam name="T">Enum type</typeparam>
    public class CustomEnumConverter<T> : TypeConverter
    {
        /// <summary>
        /// Determine if we can convert a type to an enum
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Convert from a type value to an enum
        /// </summary>
        public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value)
        {
            var s = value as string;
            if (string.IsNullOrEmpty(s))
                return null;

            return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(s), ClientUtils.JsonSerializerOptions);
        }
    }
}
