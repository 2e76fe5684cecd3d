using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts WorkKind values to and from their JSON strings
    /// </summary>
    public static class WorkKindValueConverter
    {
        /// <summary>
        /// Converts a string value to the corresponding <see cref="WorkKind"/> enum value.
        /// </summary>
        /// <param name="value">The string representation of the enum value.</param>
        /// <returns>The corresponding <see cref="WorkKind"/> enum value.</returns>
        /// <exception cref="NotImplementedException">Thrown when the value cannot be converted to the enum type.</exception>
        public static WorkKind FromString(string value)
        {
            // Matching is exact and ordinal: case or surrounding spaces are not tolerated, and a
            // null value throws NullReferenceException.
            if (value.Equals("sheet-submit"))
                return WorkKind.SheetSubmit;

            if (value.Equals("sheet-check"))
                return WorkKind.SheetCheck;

            if (value.Equals("sheet-approve"))
                return WorkKind.SheetApprove;

            if (value.Equals("sheet-returned"))
                return WorkKind.SheetReturned;

            if (value.Equals("ipc-submit"))
                return WorkKind.IpcSubmit;

            if (value.Equals("ipc-approve"))
                return WorkKind.IpcApprove;

            if (value.Equals("ipc-certify"))
                return WorkKind.IpcCertify;

            if (value.Equals("ipc-returned"))
                return WorkKind.IpcReturned;

            if (value.Equals("ipc-payment"))
                return WorkKind.IpcPayment;

            if (value.Equals("variation-decide"))
                return WorkKind.VariationDecide;

            if (value.Equals("over-limit"))
                return WorkKind.OverLimit;

            if (value.Equals("export-failed"))
                return WorkKind.ExportFailed;

            if (value.Equals("export-ready"))
                return WorkKind.ExportReady;

            if (value.Equals("sync-refused"))
                return WorkKind.SyncRefused;

            // Unknown strings throw NotImplementedException here. FromStringOrDefault is the
            // non-throwing variant, returning null instead.
            throw new NotImplementedException($"Could not convert value to type WorkKind: '{value}'");
        }

        /// <summary>
        /// Converts a string value to the corresponding nullable <see cref="WorkKind"/> enum value.
        /// </summary>
        /// <param name="value">The string representation of the enum value.</param>
        /// <returns>The corresponding nullable <see cref="WorkKind"/> enum value if conversion succeeds.</returns>
        public static WorkKind? FromStringOrDefault(string value)
        {
            // This holds the same table as FromString and ToJsonValue. A new kind must be added to
            // all three, or reading and writing will disagree.
            if (value.Equals("sheet-submit"))
                return WorkKind.SheetSubmit;

            if (value.Equals("sheet-check"))
                return WorkKind.SheetCheck;

            if (value.Equals("sheet-approve"))
                return WorkKind.SheetApprove;

            if (value.Equals("sheet-returned"))
                return WorkKind.SheetReturned;

            if (value.Equals("ipc-submit"))
                return WorkKind.IpcSubmit;

            if (value.Equals("ipc-approve"))
                return WorkKind.IpcApprove;

            if (value.Equals("ipc-certify"))
                return WorkKind.IpcCertify;

            if (value.Equals("ipc-returned"))
                return WorkKind.IpcReturned;

            if (value.Equals("ipc-payment"))
                return WorkKind.IpcPayment;

            if (value.Equals("variation-decide"))
                return WorkKind.VariationDecide;

            if (value.Equals("over-limit"))
                return WorkKind.OverLimit;

            if (value.Equals("export-failed"))
                return WorkKind.ExportFailed;

            if (value.Equals("export-ready"))
                return WorkKind.ExportReady;

            if (value.Equals("sync-refused"))
                return WorkKind.SyncRefused;

            // A null return means an unrecognised string. The JSON converters turn it into
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="WorkKind"/> enum value to the string representation used in JSON.
        /// </summary>
        /// <param name="value">The <see cref="WorkKind"/> enum value to convert.</param>
        /// <returns>The string representation of the enum value.</returns>
        /// <exception cref="NotImplementedException">Thrown when the enum value cannot be converted to a string.</exception>
        public static string ToJsonValue(WorkKind value)
        {
            // This is the reverse of the table in FromString. Every string here must parse back to
            // the same value, so that a value survives a write and read round trip.
            if (value == WorkKind.SheetSubmit)
                return "sheet-submit";

            if (value == WorkKind.SheetCheck)
                return "sheet-check";

            if (value == WorkKind.SheetApprove)
                return "sheet-approve";

            if (value == WorkKind.SheetReturned)
                return "sheet-returned";

            if (value == WorkKind.IpcSubmit)
                return "ipc-submit";

            if (value == WorkKind.IpcApprove)
                return "ipc-approve";

            if (value == WorkKind.IpcCertify)
                return "ipc-certify";

            if (value == WorkKind.IpcReturned)
                return "ipc-returned";

            if (value == WorkKind.IpcPayment)
                return "ipc-payment";

            if (value == WorkKind.VariationDecide)
                return "variation-decide";

            if (value == WorkKind.OverLimit)
                return "over-limit";

            if (value == WorkKind.ExportFailed)
                return "export-failed";

            if (value == WorkKind.ExportReady)
                return "export-ready";

            if (value == WorkKind.SyncRefused)
                return "sync-refused";

            // Reached only by enum values that have no entry here, such as an integer cast to
            // WorkKind.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// WorkKind.
    /// </summary>
    public class WorkKindJsonConverter : JsonConverter<WorkKind>
    {
        /// <summary>
        /// Returns a WorkKind from the Json object.
        /// </summary>
        /// <param name="reader">The Json reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The json serializer options.</param>
        /// <returns>A WorkKind value.</returns>
        public override WorkKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException on a non-string token, such as a number.
            var rawValue = reader.GetString();

            // A JSON null gives no raw value. This non-nullable converter then rejects it with
            // JsonException, unlike the nullable converter below.
            var nullableValue = rawValue is not null
                ? Model.WorkKindValueConverter.FromStringOrDefault(rawValue)
                : null;

            if (nullableValue.HasValue)
                return nullableValue.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a WorkKind as a Json value.
        /// </summary>
        /// <param name="writer">The Json writer.</param>
        /// <param name="workKind">The WorkKind value to write.</param>
        /// <param name="options">The json serializer options.</param>
        public override void Write(Utf8JsonWriter writer, WorkKind workKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(Model.WorkKindValueConverter.ToJsonValue(workKind).ToString());
        }
    }

    /// <summary>
    /// WorkKind?.
    /// </summary>
    public class WorkKindNullableJsonConverter : JsonConverter<WorkKind?>
    {
        /// <summary>
        /// Returns a WorkKind? from the Json object.
        /// </summary>
        /// <param name="reader">The Json reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The json serializer options.</param>
        /// <returns>A WorkKind? value.</returns>
        public override WorkKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is a valid value for WorkKind? and is handled before GetString, which
            // would otherwise return null and trigger the exception below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var rawValue = reader.GetString();

            var nullableValue = rawValue is not null
                ? Model.WorkKindValueConverter.FromStringOrDefault(rawValue)
                : null;

            if (nullableValue.HasValue)
                return nullableValue.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a WorkKind? as a Json value.
        /// </summary>
        /// <param name="writer">The Json writer.</param>
        /// <param name="workKind">The WorkKind? value to write.</param>
        /// <param name="options">The json serializer options.</param>
        public override void Write(Utf8JsonWriter writer, WorkKind? workKind, JsonSerializerOptions options)
        {
            // A null value is written as JSON null instead of being skipped, so the key still
            // appears in the output.
            if (workKind.HasValue)
                writer.WriteStringValue(Model.WorkKindValueConverter.ToJsonValue(workKind.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
