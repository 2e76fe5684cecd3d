/*
 * Maps each NotifyKind member to a fixed lowercase hyphenated JSON string and back, and wraps that
 * mapping in two System.Text.Json converters, one for NotifyKind and one for NotifyKind?. Reading
 * takes the token's string, passes it through FromStringOrDefault and turns a null result into
 * JsonException. Writing passes the value through ToJsonValue and writes the string it returns.
 * The three mapping methods hold the same sixteen pairs in the same order, so a member added to
 * the enum has to be added to all three, or reading and writing will disagree.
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
    /// Converts <see cref="NotifyKind" /> to and from the JSON value
    /// </summary>
    public static class NotifyKindValueConverter
    {
        /// <summary>
        /// Matching uses string.Equals, which is ordinal and case-sensitive, so "Sheet-Submitted"
        /// matches nothing, and neither does "test" with a trailing space. A null argument throws
        /// NullReferenceException at the first Equals call.
        /// </summary>
        public static NotifyKind FromString(string value)
        {
            if (value.Equals("sheet-submitted"))
                return NotifyKind.SheetSubmitted;

            if (value.Equals("sheet-returned"))
                return NotifyKind.SheetReturned;

            if (value.Equals("sheet-approved"))
                return NotifyKind.SheetApproved;

            if (value.Equals("ipc-submitted"))
                return NotifyKind.IpcSubmitted;

            if (value.Equals("ipc-returned"))
                return NotifyKind.IpcReturned;

            if (value.Equals("ipc-certified"))
                return NotifyKind.IpcCertified;

            if (value.Equals("variation-decided"))
                return NotifyKind.VariationDecided;

            if (value.Equals("payment-recorded"))
                return NotifyKind.PaymentRecorded;

            if (value.Equals("export-ready"))
                return NotifyKind.ExportReady;

            if (value.Equals("final-prepared"))
                return NotifyKind.FinalPrepared;

            if (value.Equals("final-agreed"))
                return NotifyKind.FinalAgreed;

            if (value.Equals("final-certified"))
                return NotifyKind.FinalCertified;

            if (value.Equals("retention-released"))
                return NotifyKind.RetentionReleased;

            if (value.Equals("test"))
                return NotifyKind.Test;

            if (value.Equals("weather-rain"))
                return NotifyKind.WeatherRain;

            if (value.Equals("cost-statement-questioned"))
                return NotifyKind.CostStatementQuestioned;

            // Any string outside the sixteen known values ends here; unlike FromStringOrDefault,
            // this method reports the failure with NotImplementedException rather than null.
            throw new NotImplementedException("Could not convert value to type NotifyKind: '" + value + "'");
        }

        /// <summary>
        /// Same table as FromString, but an unknown string yields null, which is what the JSON
        /// converters below test for before raising JsonException.
        /// </summary>
        public static NotifyKind? FromStringOrDefault(string value)
        {
            if (value.Equals("sheet-submitted"))
                return NotifyKind.SheetSubmitted;

            if (value.Equals("sheet-returned"))
                return NotifyKind.SheetReturned;

            if (value.Equals("sheet-approved"))
                return NotifyKind.SheetApproved;

            if (value.Equals("ipc-submitted"))
                return NotifyKind.IpcSubmitted;

            if (value.Equals("ipc-returned"))
                return NotifyKind.IpcReturned;

            if (value.Equals("ipc-certified"))
                return NotifyKind.IpcCertified;

            if (value.Equals("variation-decided"))
                return NotifyKind.VariationDecided;

            if (value.Equals("payment-recorded"))
                return NotifyKind.PaymentRecorded;

            if (value.Equals("export-ready"))
                return NotifyKind.ExportReady;

            if (value.Equals("final-prepared"))
                return NotifyKind.FinalPrepared;

            if (value.Equals("final-agreed"))
                return NotifyKind.FinalAgreed;

            if (value.Equals("final-certified"))
                return NotifyKind.FinalCertified;

            if (value.Equals("retention-released"))
                return NotifyKind.RetentionReleased;

            if (value.Equals("test"))
                return NotifyKind.Test;

            if (value.Equals("weather-rain"))
                return NotifyKind.WeatherRain;

            if (value.Equals("cost-statement-questioned"))
                return NotifyKind.CostStatementQuestioned;

            return null;
        }

        /// <summary>
        /// Declared as returning string?, but every path either returns a literal or throws, so the
        /// converters' ToString calls always receive a string. Members start at 1, so
        /// default(NotifyKind), which is 0, and any cast integer above 16 match no branch.
        /// </summary>
        public static string? ToJsonValue(NotifyKind value)
        {
            if (value == NotifyKind.SheetSubmitted)
                return "sheet-submitted";

            if (value == NotifyKind.SheetReturned)
                return "sheet-returned";

            if (value == NotifyKind.SheetApproved)
                return "sheet-approved";

            if (value == NotifyKind.IpcSubmitted)
                return "ipc-submitted";

            if (value == NotifyKind.IpcReturned)
                return "ipc-returned";

            if (value == NotifyKind.IpcCertified)
                return "ipc-certified";

            if (value == NotifyKind.VariationDecided)
                return "variation-decided";

            if (value == NotifyKind.PaymentRecorded)
                return "payment-recorded";

            if (value == NotifyKind.ExportReady)
                return "export-ready";

            if (value == NotifyKind.FinalPrepared)
                return "final-prepared";

            if (value == NotifyKind.FinalAgreed)
                return "final-agreed";

            if (value == NotifyKind.FinalCertified)
                return "final-certified";

            if (value == NotifyKind.RetentionReleased)
                return "retention-released";

            if (value == NotifyKind.Test)
                return "test";

            if (value == NotifyKind.WeatherRain)
                return "weather-rain";

            if (value == NotifyKind.CostStatementQuestioned)
                return "cost-statement-questioned";

            // Reached for 0 or any other value not declared in the enum; for example
            // (NotifyKind)17 throws here with 17 in the message.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="NotifyKind" />
    /// </summary>
    public class NotifyKindJsonConverter : JsonConverter<NotifyKind>
    {
        /// <summary>
        /// Non-nullable read with no null-token check: a JSON null reaches GetString, which returns
        /// null, so it is rejected with JsonException just like an unknown string.
        /// </summary>
        public override NotifyKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException when the current token is neither a
            // string nor null, for example the number 4, so numeric enum values are not accepted.
            string? rawValue = reader.GetString();
            NotifyKind? value = rawValue == null ? null : NotifyKindValueConverter.FromStringOrDefault(rawValue);

            // Both a null token and an unmatched string such as "Test" with a capital letter end
            // up here.
            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        public override void Write(Utf8JsonWriter writer, NotifyKind notifyKind, JsonSerializerOptions options)
        {
            // Writes only the string form, so IpcCertified becomes "ipc-certified"; an undefined
            // value makes ToJsonValue throw before anything is written.
            writer.WriteStringValue(NotifyKindValueConverter.ToJsonValue(notifyKind).ToString());
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="NotifyKind" />
    /// </summary>
    public class NotifyKindNullableJsonConverter : JsonConverter<NotifyKind?>
    {
        public override NotifyKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Checked before GetString so that a JSON null becomes a null NotifyKind? instead of
            // the JsonException the non-nullable converter raises.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            NotifyKind? value = rawValue == null ? null : NotifyKindValueConverter.FromStringOrDefault(rawValue);

            // A string token that matches no known value still fails, so only a JSON null is let
            // through as absence.
            if (value == null)
                throw new JsonException();

            return value.Value;
        }

        public override void Write(Utf8JsonWriter writer, NotifyKind? notifyKind, JsonSerializerOptions options)
        {
            // A null value is written as a JSON null literal instead of being passed to
            // ToJsonValue, which takes only a non-null NotifyKind.
            if (notifyKind == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(NotifyKindValueConverter.ToJsonValue(notifyKind.Value).ToString());
        }
    }
}
