/*
 * Maps ActivityAction values to dotted wire strings and back. FromString and FromStringOrDefault
 * test the same fifteen strings in the same order and differ only on failure: the first throws
 * NotImplementedException and the second returns null. ToJsonValue holds the reverse table.
 * ActivityActionJsonConverter plugs these into System.Text.Json, using the null-returning parser
 * so an unknown or null string surfaces as JsonException.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;

using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="ActivityAction"/> to and from the JSON value
    /// </summary>
    public static class ActivityActionValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="ActivityAction"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ActivityAction"/></returns>
        public static ActivityAction FromString(string value)
        {
            // string.Equals here is ordinal and case-sensitive, so "Sheet.Status" or a value with
            // surrounding spaces does not match. A null value throws NullReferenceException on
            // this first Equals call.
            if (value.Equals("sheet.status"))
                return ActivityAction.SheetStatus;

            if (value.Equals("sheet.line"))
                return ActivityAction.SheetLine;

            if (value.Equals("sheet.formula"))
                return ActivityAction.SheetFormula;

            if (value.Equals("ipc.status"))
                return ActivityAction.IpcStatus;

            if (value.Equals("ipc.certified"))
                return ActivityAction.IpcCertified;

            if (value.Equals("ipc.payment"))
                return ActivityAction.IpcPayment;

            if (value.Equals("variation.status"))
                return ActivityAction.VariationStatus;

            if (value.Equals("price.added"))
                return ActivityAction.PriceAdded;

            if (value.Equals("price.changed"))
                return ActivityAction.PriceChanged;

            if (value.Equals("boq.rate"))
                return ActivityAction.BoqRate;

            if (value.Equals("journal.added"))
                return ActivityAction.JournalAdded;

            if (value.Equals("export.requested"))
                return ActivityAction.ExportRequested;

            if (value.Equals("export.ready"))
                return ActivityAction.ExportReady;

            if (value.Equals("export.failed"))
                return ActivityAction.ExportFailed;

            if (value.Equals("other"))
                return ActivityAction.Other;
            
            // This is reached for any string not listed above, e.g. "SHEET.STATUS".
            throw new NotImplementedException($"Could not convert value to type ActivityAction: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="ActivityAction"/>, or returns null.
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ActivityAction"/>?</returns>
        public static ActivityAction? FromStringOrDefault(string value)
        {
            // This is the same table as FromString, so keep both in step when adding a value.
            // Otherwise the JSON converter, which uses this method, and direct callers of
            // FromString will disagree.
            if (value.Equals("sheet.status"))
                return ActivityAction.SheetStatus;

            if (value.Equals("sheet.line"))
                return ActivityAction.SheetLine;

            if (value.Equals("sheet.formula"))
                return ActivityAction.SheetFormula;

            if (value.Equals("ipc.status"))
                return ActivityAction.IpcStatus;

            if (value.Equals("ipc.certified"))
                return ActivityAction.IpcCertified;

            if (value.Equals("ipc.payment"))
                return ActivityAction.IpcPayment;

            if (value.Equals("variation.status"))
                return ActivityAction.VariationStatus;

            if (value.Equals("price.added"))
                return ActivityAction.PriceAdded;

            if (value.Equals("price.changed"))
                return ActivityAction.PriceChanged;

            if (value.Equals("boq.rate"))
                return ActivityAction.BoqRate;

            if (value.Equals("journal.added"))
                return ActivityAction.JournalAdded;

            if (value.Equals("export.requested"))
                return ActivityAction.ExportRequested;

            if (value.Equals("export.ready"))
                return ActivityAction.ExportReady;

            if (value.Equals("export.failed"))
                return ActivityAction.ExportFailed;

            if (value.Equals("other"))
                return ActivityAction.Other;
            
            // Null signals no match, and ActivityActionJsonConverter turns it into JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="ActivityAction"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value</returns>
        public static string ToJsonValue(ActivityAction value)
        {
            // Each named member maps to exactly one string, and each string is one the parsers
            // accept, so parsing the result returns the same member.
            if (value == ActivityAction.SheetStatus)
                return "sheet.status";

            if (value == ActivityAction.SheetLine)
                return "sheet.line";

            if (value == ActivityAction.SheetFormula)
                return "sheet.formula";

            if (value == ActivityAction.IpcStatus)
                return "ipc.status";

            if (value == ActivityAction.IpcCertified)
                return "ipc.certified";

            if (value == ActivityAction.IpcPayment)
                return "ipc.payment";

            if (value == ActivityAction.VariationStatus)
                return "variation.status";

            if (value == ActivityAction.PriceAdded)
                return "price.added";

            if (value == ActivityAction.PriceChanged)
                return "price.changed";

            if (value == ActivityAction.BoqRate)
                return "boq.rate";

            if (value == ActivityAction.JournalAdded)
                return "journal.added";

            if (value == ActivityAction.ExportRequested)
                return "export.requested";

            if (value == ActivityAction.ExportReady)
                return "export.ready";

            if (value == ActivityAction.ExportFailed)
                return "export.failed";

            if (value == ActivityAction.Other)
                return "other";
            
            // This is reached only for a value outside the fifteen named members, e.g.
            // (ActivityAction)0, since the members start at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ActivityAction"/>
    /// </summary>
    public class ActivityActionJsonConverter : JsonConverter<ActivityAction>
    {
        /// <summary>
        /// Returns a <see cref="ActivityAction"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override ActivityAction Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a token that is neither a string nor null, such as a number, and
            // yields null for a JSON null.
            var value = reader.GetString();

            // A null token skips the lookup, so both null and unknown strings fall through to the
            // JsonException below.
            ActivityAction? result = value == null ? default(ActivityAction?) : ActivityActionValueConverter.FromStringOrDefault(value);

            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="ActivityAction"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="activityAction"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ActivityAction activityAction, JsonSerializerOptions options)
        {
            // The dotted string is written rather than the numeric value. An unnamed member makes
            // ToJsonValue throw NotImplementedException before anything is written.
            writer.WriteStringValue(ActivityActionValueConverter.ToJsonValue(activityAction).ToString());
        }
    }
}
