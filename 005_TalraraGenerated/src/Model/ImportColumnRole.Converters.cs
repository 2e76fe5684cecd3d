#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="ImportColumnRole"/> to and from the JSON value
    /// </summary>
    public static class ImportColumnRoleValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="ImportColumnRole"/>
        /// </summary>
        public static ImportColumnRole FromString(string value)
        {
            if (value.Equals("ignore"))
                return ImportColumnRole.Ignore;

            if (value.Equals("code"))
                return ImportColumnRole.Code;

            if (value.Equals("desc"))
                return ImportColumnRole.Desc;

            if (value.Equals("unit"))
                return ImportColumnRole.Unit;

            if (value.Equals("qty"))
                return ImportColumnRole.Qty;

            if (value.Equals("rate"))
                return ImportColumnRole.Rate;

            throw new NotImplementedException($"Could not convert value to type ImportColumnRole: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="ImportColumnRole"/>, or null when unknown
        /// </summary>
        public static ImportColumnRole? FromStringOrDefault(string value)
        {
            if (value.Equals("ignore"))
                return ImportColumnRole.Ignore;

            if (value.Equals("code"))
                return ImportColumnRole.Code;

            if (value.Equals("desc"))
                return ImportColumnRole.Desc;

            if (value.Equals("unit"))
                return ImportColumnRole.Unit;

            if (value.Equals("qty"))
                return ImportColumnRole.Qty;

            if (value.Equals("rate"))
                return ImportColumnRole.Rate;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ImportColumnRole"/> to the json value
        /// </summary>
        public static string ToJsonValue(ImportColumnRole value)
        {
            if (value == ImportColumnRole.Ignore)
                return "ignore";

            if (value == ImportColumnRole.Code)
                return "code";

            if (value == ImportColumnRole.Desc)
                return "desc";

            if (value == ImportColumnRole.Unit)
                return "unit";

            if (value == ImportColumnRole.Qty)
                return "qty";

            if (value == ImportColumnRole.Rate)
                return "rate";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ImportColumnRole"/>
    /// </summary>
    public class ImportColumnRoleJsonConverter : JsonConverter<ImportColumnRole>
    {
        /// <summary>
        /// Returns a ImportColumnRole from the Json object
        /// </summary>
        public override ImportColumnRole Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                throw new JsonException();

            return ImportColumnRoleValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the ImportColumnRole to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ImportColumnRole value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ImportColumnRoleValueConverter.ToJsonValue(value));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ImportColumnRole"/>
    /// </summary>
    public class ImportColumnRoleNullableJsonConverter : JsonConverter<ImportColumnRole?>
    {
        /// <summary>
        /// Returns a ImportColumnRole from the Json object
        /// </summary>
        public override ImportColumnRole? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                return null;

            return ImportColumnRoleValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the ImportColumnRole to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ImportColumnRole? value, JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(ImportColumnRoleValueConverter.ToJsonValue(value.Value));
        }
    }

}
