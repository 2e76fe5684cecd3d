/*
 * Converts the CpAnomalyResolution enum to and from its JSON string form, with one converter for
 * the plain type and one for its nullable form. Both readers take the current string token and
 * look it up through CpAnomalyResolutionValueConverter.FromStringOrDefault. That lookup matches
 * "accepted", "archived" and "explained" exactly and case-sensitively, and any other text ends in
 * a JsonException. Both writers turn the value back into that string with ToJsonValue.
 */
#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    public class CpAnomalyResolutionJsonConverter : JsonConverter<CpAnomalyResolution>
    {
        public override CpAnomalyResolution Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // A JSON null token gives null here, which falls through to the JsonException below. A
            // number or other non-string token makes GetString throw InvalidOperationException
            // instead.
            string? rawValue = reader.GetString();

            // Example: "archived" maps to CpAnomalyResolutionArchived, while "Archived" or
            // "closed" gives null and so a JsonException.
            CpAnomalyResolution? value = rawValue == null
                ? null
                : CpAnomalyResolutionValueConverter.FromStringOrDefault(rawValue);

            if(value.HasValue)
                return value.Value;

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer, 
            CpAnomalyResolution cpAnomalyResolution, 
            JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpAnomalyResolutionValueConverter.ToJsonValue(cpAnomalyResolution).ToString());
        }
    }

    public class CpAnomalyResolutionNullableJsonConverter : JsonConverter<CpAnomalyResolution?>
    {
        public override CpAnomalyResolution? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // Only this nullable reader accepts a JSON null, returning null before GetString is
            // reached; a string value is still looked up and rejected in the same way as above.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            string? rawValue = reader.GetString();

            CpAnomalyResolution? value = rawValue == null
                ? null
                : CpAnomalyResolutionValueConverter.FromStringOrDefault(rawValue);

            if (value.HasValue)
                return value.Value;

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer, 
            CpAnomalyResolution? cpAnomalyResolution, 
            JsonSerializerOptions options)
        {
            // A null value is written as a JSON null, mirroring the null check in Read, so null
            // round-trips through this converter.
            if(cpAnomalyResolution == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(CpAnomalyResolutionValueConverter.ToJsonValue(cpAnomalyResolution.Value).ToString());

            return;
        }
    }
}
