#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="CostDocument"/> to and from the JSON value
    /// </summary>
    public static class CostDocumentValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="CostDocument"/>
        /// </summary>
        public static CostDocument FromString(string value)
        {
            if (value.Equals("cost-statement"))
                return CostDocument.CostStatement;

            if (value.Equals("cost-final"))
                return CostDocument.CostFinal;

            if (value.Equals("receipts"))
                return CostDocument.Receipts;

            throw new NotImplementedException($"Could not convert value to type CostDocument: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="CostDocument"/>, or null when unknown
        /// </summary>
        public static CostDocument? FromStringOrDefault(string value)
        {
            if (value.Equals("cost-statement"))
                return CostDocument.CostStatement;

            if (value.Equals("cost-final"))
                return CostDocument.CostFinal;

            if (value.Equals("receipts"))
                return CostDocument.Receipts;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="CostDocument"/> to the json value
        /// </summary>
        public static string ToJsonValue(CostDocument value)
        {
            if (value == CostDocument.CostStatement)
                return "cost-statement";

            if (value == CostDocument.CostFinal)
                return "cost-final";

            if (value == CostDocument.Receipts)
                return "receipts";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CostDocument"/>
    /// </summary>
    public class CostDocumentJsonConverter : JsonConverter<CostDocument>
    {
        /// <summary>
        /// Returns a CostDocument from the Json object
        /// </summary>
        public override CostDocument Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                throw new JsonException();

            return CostDocumentValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the CostDocument to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CostDocument value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CostDocumentValueConverter.ToJsonValue(value));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CostDocument"/>
    /// </summary>
    public class CostDocumentNullableJsonConverter : JsonConverter<CostDocument?>
    {
        /// <summary>
        /// Returns a CostDocument from the Json object
        /// </summary>
        public override CostDocument? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                return null;

            return CostDocumentValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the CostDocument to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CostDocument? value, JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CostDocumentValueConverter.ToJsonValue(value.Value));
        }
    }

}
