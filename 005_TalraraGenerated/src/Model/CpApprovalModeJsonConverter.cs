/*
 * Converts the CpApprovalMode enum to and from its JSON string form, with one converter for the
 * plain type and one for its nullable form. Readers look the string up through
 * CpApprovalModeValueConverter.FromStringOrDefault, which matches "per-statement", "per-expense"
 * and "above-amount" exactly and case-sensitively. Any other text ends in a JsonException. Writers
 * turn the value back into that string with ToJsonValue.
 */
#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    public class CpApprovalModeJsonConverter : JsonConverter<CpApprovalMode>
    {
        public override CpApprovalMode Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // A JSON null token gives null here and leads to the JsonException below. A non-string
            // token makes GetString throw InvalidOperationException.
            string? rawValue = reader.GetString();

            // Example: "per-expense" maps to CpApprovalModePerExpense, while "per_expense" or
            // "PER-EXPENSE" gives null.
            CpApprovalMode? value = rawValue == null
                ? null
                : CpApprovalModeValueConverter.FromStringOrDefault(rawValue);

            if(value.HasValue)
                return value.Value;

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer, 
            CpApprovalMode cpApprovalMode, 
            JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpApprovalModeValueConverter.ToJsonValue(cpApprovalMode).ToString());
        }
    }

    public class CpApprovalModeNullableJsonConverter : JsonConverter<CpApprovalMode?>
    {
        public override CpApprovalMode? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // Only the nullable reader turns a JSON null into null; string values go through the
            // same lookup as above.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            string? rawValue = reader.GetString();

            CpApprovalMode? value = rawValue == null
                ? null
                : CpApprovalModeValueConverter.FromStringOrDefault(rawValue);

            if (value.HasValue)
                return value.Value;

            throw new JsonException();
        }

        public override void Write(
            Utf8JsonWriter writer, 
            CpApprovalMode? cpApprovalMode, 
            JsonSerializerOptions options)
        {
            // Writes a JSON null for a null value, so null round-trips with the nullable reader.
            if(cpApprovalMode == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(CpApprovalModeValueConverter.ToJsonValue(cpApprovalMode.Value).ToString());

            return;
        }
    }
}
