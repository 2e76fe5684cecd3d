/*
 * Converts the CpCreditReason enum to and from its JSON string form, with one converter for the
 * plain type and one for its nullable form. Readers look the string up through
 * CpCreditReasonValueConverter.FromStringOrDefault, which matches "discount", "return",
 * "scrap-sale" and "handover" exactly and case-sensitively. Any other text ends in a
 * JsonException. Writers map the value back to that string with ToJsonValue.
 */
#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    public class CpCreditReasonJsonConverter : JsonConverter<CpCreditReason>
    {
        public override CpCreditReason Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // A JSON null token gives null here and so the JsonException below. A non-string token
            // makes GetString throw InvalidOperationException.
            string? rawValue = reader.GetString();

            // Example: "scrap-sale" maps to CpCreditReasonScrapSale, while "scrap sale" or
            // "Return" gives null.
            CpCreditReason? value = rawValue == null
                ? null
                : CpCreditReasonValueConverter.FromStringOrDefault(rawValue);

            if(value.HasValue)
                return value.Value;

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer, 
            CpCreditReason cpCreditReason, 
            JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpCreditReasonValueConverter.ToJsonValue(cpCreditReason).ToString());
        }
    }

    public class CpCreditReasonNullableJsonConverter : JsonConverter<CpCreditReason?>
    {
        public override CpCreditReason? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // A JSON null is accepted only by this nullable reader, which returns null without
            // touching GetString.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            string? rawValue = reader.GetString();

            CpCreditReason? value = rawValue == null
                ? null
                : CpCreditReasonValueConverter.FromStringOrDefault(rawValue);

            if (value.HasValue)
                return value.Value;

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer, 
            CpCreditReason? cpCreditReason, 
            JsonSerializerOptions options)
        {
            // A null value becomes a JSON null, matching the null case in Read so that null
            // round-trips.
            if(cpCreditReason == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(CpCreditReasonValueConverter.ToJsonValue(cpCreditReason.Value).ToString());

            return;
        }
    }
}
