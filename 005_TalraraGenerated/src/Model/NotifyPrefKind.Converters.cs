/*
 * Maps the thirteen NotifyPrefKind members to hyphenated JSON strings and back, and exposes the
 * mapping through System.Text.Json converters for NotifyPrefKind and NotifyPrefKind?. The strings
 * are the same as the first thirteen NotifyKind strings. Test, weather-rain and
 * cost-statement-questioned have no entry here, so a preference payload carrying one of them fails
 * to read. Reading passes the token's string through FromStringOrDefault and turns null into
 * JsonException; writing passes the value through ToJsonValue.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="NotifyPrefKind" /> to and from the JSON value
    /// </summary>
    public static class NotifyPrefKindValueConverter
    {
        /// <summary>
        /// Matching is ordinal and case-sensitive, in declaration order; a null argument throws
        /// NullReferenceException from the first Equals call.
        /// </summary>
        public static NotifyPrefKind FromString(string value)
        {
            if (value.Equals("sheet-submitted"))
                return NotifyPrefKind.SheetSubmitted;

            if (value.Equals("sheet-returned"))
                return NotifyPrefKind.SheetReturned;

            if (value.Equals("sheet-approved"))
                return NotifyPrefKind.SheetApproved;

            if (value.Equals("ipc-submitted"))
                return NotifyPrefKind.IpcSubmitted;

            if (value.Equals("ipc-returned"))
                return NotifyPrefKind.IpcReturned;

            if (value.Equals("ipc-certified"))
                return NotifyPrefKind.IpcCertified;

            if (value.Equals("variation-decided"))
                return NotifyPrefKind.VariationDecided;

            if (value.Equals("payment-recorded"))
                return NotifyPrefKind.PaymentRecorded;

            if (value.Equals("export-ready"))
                return NotifyPrefKind.ExportReady;

            if (value.Equals("final-prepared"))
                return NotifyPrefKind.FinalPrepared;

            if (value.Equals("final-agreed"))
                return NotifyPrefKind.FinalAgreed;

            if (value.Equals("final-certified"))
                return NotifyPrefKind.FinalCertified;

            if (value.Equals("retention-released"))
                return NotifyPrefKind.RetentionReleased;

            // Reached for any other string, for example "weather-rain", which
            // NotifyKindValueConverter would accept.
            throw new NotImplementedException("Could not convert value to type NotifyPrefKind: '" + value + "'");
        }

        /// <summary>
        /// Same thirteen pairs as FromString, with null in place of the exception so that the
        /// converters can report JsonException.
        /// </summary>
        public static NotifyPrefKind? FromStringOrDefault(string value)
        {
            if (value.Equals("sheet-submitted"))
                return NotifyPrefKind.SheetSubmitted;

            if (value.Equals("sheet-returned"))
                return NotifyPrefKind.SheetReturned;

            if (value.Equals("sheet-approved"))
                return NotifyPrefKind.SheetApproved;

            if (value.Equals("ipc-submitted"))
                return NotifyPrefKind.IpcSubmitted;

            if (value.Equals("ipc-returned"))
                return NotifyPrefKind.IpcReturned;

            if (value.Equals("ipc-certified"))
                return NotifyPrefKind.IpcCertified;

            if (value.Equals("variation-decided"))
                return NotifyPrefKind.VariationDecided;

            if (value.Equals("payment-recorded"))
                return NotifyPrefKind.PaymentRecorded;

            if (value.Equals("export-ready"))
                return NotifyPrefKind.ExportReady;

            if (value.Equals("final-prepared"))
                return NotifyPrefKind.FinalPrepared;

            if (value.Equals("final-agreed"))
                return NotifyPrefKind.FinalAgreed;

            if (value.Equals("final-certified"))
                return NotifyPrefKind.FinalCertified;

            if (value.Equals("retention-released"))
                return NotifyPrefKind.RetentionReleased;

            return null;
        }

        /// <summary>
        /// Every path returns a literal or throws, so the string? result is never null and the
        /// converters' ToString calls receive a string. Members are numbered 1 to 13, so 0, the
        /// default value, has no string.
        /// </summary>
        public static string? ToJsonValue(NotifyPrefKind value)
        {
            if (value == NotifyPrefKind.SheetSubmitted)
                return "sheet-submitted";

            if (value == NotifyPrefKind.SheetReturned)
                return "sheet-returned";

            if (value == NotifyPrefKind.SheetApproved)
                return "sheet-approved";

            if (value == NotifyPrefKind.IpcSubmitted)
                return "ipc-submitted";

            if (value == NotifyPrefKind.IpcReturned)
                return "ipc-returned";

            if (value == NotifyPrefKind.IpcCertified)
                return "ipc-certified";

            if (value == NotifyPrefKind.VariationDecided)
                return "variation-decided";

            if (value == NotifyPrefKind.PaymentRecorded)
                return "payment-recorded";

            if (value == NotifyPrefKind.ExportReady)
                return "export-ready";

            if (value == NotifyPrefKind.FinalPrepared)
                return "final-prepared";

            if (value == NotifyPrefKind.FinalAgreed)
                return "final-agreed";

            if (value == NotifyPrefKind.FinalCertified)
                return "final-certified";

            if (value == NotifyPrefKind.RetentionReleased)
                return "retention-released";

            // Thrown for undefined values, for example (NotifyPrefKind)14, which is Test in
            // NotifyKind but is not declared here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="NotifyPrefKind" />
    /// </summary>
    public class NotifyPrefKindJsonConverter : JsonConverter<NotifyPrefKind>
    {
        /// <summary>
        /// There is no check for a JSON null token: GetString returns null for it and that becomes
        /// JsonException, while a number token such as 3 makes GetString throw
        /// InvalidOperationException.
        /// </summary>
        public override NotifyPrefKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            NotifyPrefKind? value = rawValue == null ? null : NotifyPrefKindValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        public override void Write(Utf8JsonWriter writer, NotifyPrefKind notifyPrefKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(NotifyPrefKindValueConverter.ToJsonValue(notifyPrefKind).ToString());
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="NotifyPrefKind" />
    /// </summary>
    public class NotifyPrefKindNullableJsonConverter : JsonConverter<NotifyPrefKind?>
    {
        public override NotifyPrefKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null becomes a null NotifyPrefKind? here. NotifyPrefJsonConverter.Read, which
            // asks the options for a NotifyPrefKind?, rejects such a null with
            // ArgumentNullException.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            NotifyPrefKind? value = rawValue == null ? null : NotifyPrefKindValueConverter.FromStringOrDefault(rawValue);

            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        public override void Write(Utf8JsonWriter writer, NotifyPrefKind? notifyPrefKind, JsonSerializerOptions options)
        {
            // Null is written as a JSON null literal; otherwise, for example, FinalAgreed is
            // written as "final-agreed".
            if (notifyPrefKind == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(NotifyPrefKindValueConverter.ToJsonValue(notifyPrefKind.Value).ToString());
        }
    }
}
