/*
 * Converts a CostStatement to and from JSON by hand, one field at a time. Read collects each known
 * top-level field into an Option, which records whether the field appeared. It then checks
 * presence and nullness in two passes before calling the CostStatement constructor. Write opens an
 * object, and WriteProperties emits the fields in a fixed order. Both directions keep one
 * contract: 22 fields must be present, six of which may be null and are written as explicit JSON
 * null, while statusText and carriedFrom may be omitted but, if present, may not be null.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The four format properties below have private setters and are never changed in this class.
    /// They govern only what WriteProperties emits; Read parses dates and timestamps through
    /// JsonSerializer with the caller's options, not through these patterns.
    /// </summary>
    public class CostStatementJsonConverter : JsonConverter<CostStatement>
    {
        /// <summary>
        /// The format to use to serialize PeriodFrom
        /// </summary>
        public string PeriodFromFormat { get; private set; } =  "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize PeriodTo
        /// </summary>
        public string PeriodToFormat { get; private set; } =  "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize SubmittedAt
        /// </summary>
        public string SubmittedAtFormat { get; private set; } =  "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize ApprovedAt
        /// </summary>
        public string ApprovedAtFormat { get; private set; } =  "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a CostStatement
        /// </summary>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CostStatement Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks which property names belong to this statement. For a
            // statement at depth 0, its own fields sit at depth 1. A key inside an unknown nested
            // object sits at depth 2, so a nested "id" there is never mistaken for the statement's
            // id.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only the start of an object or array is accepted; a bare string or number fails with
            // JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as a default Option so that absence can be told apart from an
            // explicit null: the first check pass below looks at IsSet, the second at Value.
            Option<string?> id = default;
            Option<string?> projectId = default;
            Option<int?> no = default;
            Option<DateOnly?> periodFrom = default;
            Option<DateOnly?> periodTo = default;
            Option<CpStatementStatus?> status = default;
            Option<List<CostStatementLine>?> lines = default;
            Option<List<CpBreakdownRow>?> byCategory = default;
            Option<List<CpBreakdownRow>?> byWbs = default;
            Option<CostStatementTotals?> totals = default;
            Option<List<MaterialRow>?> reconciliation = default;
            Option<int?> lateCount = default;
            Option<int?> excludedQuestioned = default;
            Option<bool?> locked = default;
            Option<List<CostReviewMessage>?> thread = default;
            Option<CpAllowed?> allowed = default;
            Option<int?> feeRuleVersion = default;
            Option<CpGmpPosition?> gmp = default;
            Option<DateTimeOffset?> submittedAt = default;
            Option<string?> submittedBy = default;
            Option<DateTimeOffset?> approvedAt = default;
            Option<string?> approvedBy = default;
            Option<string?> statusText = default;
            Option<int?> carriedFrom = default;

            // Runs until the closing token of the starting object or array at the same depth;
            // closing tokens of nested values are deeper and let the loop continue.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are this statement's fields;
                // anything deeper is part of a nested value and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value. The string, number and boolean cases read it in place,
                    // while JsonSerializer.Deserialize consumes a whole object or array and leaves
                    // the reader on its last token, ready for the loop's next Read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString yields null for a JSON null token, so id becomes set with
                            // a null value and is rejected by the nullness pass below; a number or
                            // other non-string token makes GetString throw
                            // InvalidOperationException.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "no":
                            // A JSON null is kept as a set Option holding null; any other token
                            // goes to GetInt32, which throws for non-numbers and for values that
                            // do not fit an Int32, such as 3000000000.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "periodFrom":
                            // Read as a non-nullable DateOnly through the serializer and the
                            // caller's options, so the accepted text depends on those options
                            // rather than on PeriodFromFormat.
                            periodFrom = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "periodTo":
                            periodTo = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            // Deserializing to the nullable type lets a JSON null through as a set
                            // Option holding null, which the nullness check for status then
                            // rejects.
                            status = new Option<CpStatementStatus?>(JsonSerializer.Deserialize<CpStatementStatus?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "lines":
                            // Lists and nested objects are handed to whatever converters the
                            // options hold for their element types.
                            lines = new Option<List<CostStatementLine>?>(JsonSerializer.Deserialize<List<CostStatementLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "byCategory":
                            byCategory = new Option<List<CpBreakdownRow>?>(JsonSerializer.Deserialize<List<CpBreakdownRow>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "byWbs":
                            byWbs = new Option<List<CpBreakdownRow>?>(JsonSerializer.Deserialize<List<CpBreakdownRow>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "totals":
                            totals = new Option<CostStatementTotals?>(JsonSerializer.Deserialize<CostStatementTotals>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "reconciliation":
                            reconciliation = new Option<List<MaterialRow>?>(JsonSerializer.Deserialize<List<MaterialRow>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "lateCount":
                            lateCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "excludedQuestioned":
                            excludedQuestioned = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "locked":
                            // Same null handling as the integer fields; any token other than null,
                            // true or false makes GetBoolean throw.
                            locked = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "thread":
                            thread = new Option<List<CostReviewMessage>?>(JsonSerializer.Deserialize<List<CostReviewMessage>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "allowed":
                            allowed = new Option<CpAllowed?>(JsonSerializer.Deserialize<CpAllowed>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "feeRuleVersion":
                            feeRuleVersion = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "gmp":
                            // gmp only has to be present: it has no nullness check, so a JSON null
                            // here reaches the constructor as null.
                            gmp = new Option<CpGmpPosition?>(JsonSerializer.Deserialize<CpGmpPosition?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "submittedAt":
                            // A JSON null stays null, which is allowed because submittedAt has
                            // only a presence check; a non-null value must be in a form the
                            // serializer's DateTimeOffset handling accepts.
                            submittedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "submittedBy":
                            submittedBy = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "approvedAt":
                            approvedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "approvedBy":
                            approvedBy = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "statusText":
                            statusText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "carriedFrom":
                            // carriedFrom is optional, so if it is absent this Option stays
                            // default and no check below requires it.
                            carriedFrom = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unknown names fall through; their values are walked by the outer loop,
                        // and the depth checks keep inner tokens from counting as fields.
                        default:
                            break;
                    }
                }
            }

            // First pass: 22 fields must appear in the JSON, even if only as null, and statusText
            // and carriedFrom are the only optional ones. A missing field fails with
            // ArgumentException naming it. Because this pass runs first, JSON that lacks
            // approvedBy and also has a null id reports approvedBy, not id.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(id));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(projectId));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(no));

            if (!periodFrom.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(periodFrom));

            if (!periodTo.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(periodTo));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(status));

            if (!lines.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(lines));

            if (!byCategory.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(byCategory));

            if (!byWbs.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(byWbs));

            if (!totals.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(totals));

            if (!reconciliation.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(reconciliation));

            if (!lateCount.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(lateCount));

            if (!excludedQuestioned.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(excludedQuestioned));

            if (!locked.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(locked));

            if (!thread.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(thread));

            if (!allowed.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(allowed));

            if (!feeRuleVersion.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(feeRuleVersion));

            if (!gmp.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(gmp));

            if (!submittedAt.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(submittedAt));

            if (!submittedBy.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(submittedBy));

            if (!approvedAt.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(approvedAt));

            if (!approvedBy.IsSet)
                throw new ArgumentException("Property is required for class CostStatement.", nameof(approvedBy));

            // Second pass: 18 fields must not be null. feeRuleVersion, gmp, submittedAt,
            // submittedBy, approvedAt and approvedBy have no check here, so they may arrive as
            // null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostStatement.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class CostStatement.");

            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CostStatement.");

            if (periodFrom.IsSet && periodFrom.Value == null)
                throw new ArgumentNullException(nameof(periodFrom), "Property is not nullable for class CostStatement.");

            if (periodTo.IsSet && periodTo.Value == null)
                throw new ArgumentNullException(nameof(periodTo), "Property is not nullable for class CostStatement.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class CostStatement.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class CostStatement.");

            if (byCategory.IsSet && byCategory.Value == null)
                throw new ArgumentNullException(nameof(byCategory), "Property is not nullable for class CostStatement.");

            if (byWbs.IsSet && byWbs.Value == null)
                throw new ArgumentNullException(nameof(byWbs), "Property is not nullable for class CostStatement.");

            if (totals.IsSet && totals.Value == null)
                throw new ArgumentNullException(nameof(totals), "Property is not nullable for class CostStatement.");

            if (reconciliation.IsSet && reconciliation.Value == null)
                throw new ArgumentNullException(nameof(reconciliation), "Property is not nullable for class CostStatement.");

            if (lateCount.IsSet && lateCount.Value == null)
                throw new ArgumentNullException(nameof(lateCount), "Property is not nullable for class CostStatement.");

            if (excludedQuestioned.IsSet && excludedQuestioned.Value == null)
                throw new ArgumentNullException(nameof(excludedQuestioned), "Property is not nullable for class CostStatement.");

            if (locked.IsSet && locked.Value == null)
                throw new ArgumentNullException(nameof(locked), "Property is not nullable for class CostStatement.");

            if (thread.IsSet && thread.Value == null)
                throw new ArgumentNullException(nameof(thread), "Property is not nullable for class CostStatement.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class CostStatement.");

            // statusText and carriedFrom are checked only when they appeared: omitting them is
            // accepted, but sending null is not.
            if (statusText.IsSet && statusText.Value == null)
                throw new ArgumentNullException(nameof(statusText), "Property is not nullable for class CostStatement.");

            if (carriedFrom.IsSet && carriedFrom.Value == null)
                throw new ArgumentNullException(nameof(carriedFrom), "Property is not nullable for class CostStatement.");

            // The null-forgiving unwraps rely on the two passes above. The six nullable fields
            // pass through possibly null, and statusText and carriedFrom are passed as their
            // Options so the object keeps whether they were present.
            return new CostStatement(id.Value!, projectId.Value!, no.Value!.Value!, periodFrom.Value!.Value!, periodTo.Value!.Value!, status.Value!.Value!, lines.Value!, byCategory.Value!, byWbs.Value!, totals.Value!, reconciliation.Value!, lateCount.Value!.Value!, excludedQuestioned.Value!.Value!, locked.Value!.Value!, thread.Value!, allowed.Value!, feeRuleVersion.Value!, gmp.Value!, submittedAt.Value!, submittedBy.Value!, approvedAt.Value!, approvedBy.Value!, statusText, carriedFrom);
        }

        /// <summary>
        /// Writes the CostStatement
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CostStatement costStatement, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes no braces, so Write wraps it in one object; if
            // WriteProperties throws, the writer is left with that object open.
            writer.WriteStartObject();

            WriteProperties(writer, costStatement, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the CostStatement properties
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CostStatement costStatement, JsonSerializerOptions jsonSerializerOptions)
        {
            // All reference-typed required fields are checked before any property is written, so a
            // null among them fails without emitting a field. Value-type fields such as No,
            // PeriodFrom and Locked are written without a check.
            if (costStatement.Id == null)
                throw new ArgumentNullException(nameof(costStatement.Id), "Property is required for class CostStatement.");

            if (costStatement.ProjectId == null)
                throw new ArgumentNullException(nameof(costStatement.ProjectId), "Property is required for class CostStatement.");

            if (costStatement.Lines == null)
                throw new ArgumentNullException(nameof(costStatement.Lines), "Property is required for class CostStatement.");

            if (costStatement.ByCategory == null)
                throw new ArgumentNullException(nameof(costStatement.ByCategory), "Property is required for class CostStatement.");

            if (costStatement.ByWbs == null)
                throw new ArgumentNullException(nameof(costStatement.ByWbs), "Property is required for class CostStatement.");

            if (costStatement.Totals == null)
                throw new ArgumentNullException(nameof(costStatement.Totals), "Property is required for class CostStatement.");

            if (costStatement.Reconciliation == null)
                throw new ArgumentNullException(nameof(costStatement.Reconciliation), "Property is required for class CostStatement.");

            if (costStatement.Thread == null)
                throw new ArgumentNullException(nameof(costStatement.Thread), "Property is required for class CostStatement.");

            if (costStatement.Allowed == null)
                throw new ArgumentNullException(nameof(costStatement.Allowed), "Property is required for class CostStatement.");

            // statusText is checked only when its Option is set, matching Read's rule that it may
            // be absent but not null.
            if (costStatement.StatusTextOption.IsSet && costStatement.StatusText == null)
                throw new ArgumentNullException(nameof(costStatement.StatusText), "Property is required for class CostStatement.");

            writer.WriteString("id", costStatement.Id);

            writer.WriteString("projectId", costStatement.ProjectId);

            writer.WriteNumber("no", costStatement.No);

            // Both dates use the fixed yyyy-MM-dd pattern with InvariantCulture, so month 3 and
            // day 5 are written as 03 and 05 whatever the machine's culture.
            writer.WriteString("periodFrom", costStatement.PeriodFrom.ToString(PeriodFromFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("periodTo", costStatement.PeriodTo.ToString(PeriodToFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The status enum is turned into its JSON string by CpStatementStatusValueConverter,
            // not by the serializer options.
            string? statusRawValue = CpStatementStatusValueConverter.ToJsonValue(costStatement.Status);
            writer.WriteString("status", statusRawValue);

            writer.WritePropertyName("lines");
            // Collections and nested objects go through JsonSerializer with the same options, so
            // the output shape of each depends on the converters registered there.
            JsonSerializer.Serialize(writer, costStatement.Lines, jsonSerializerOptions);
            writer.WritePropertyName("byCategory");
            JsonSerializer.Serialize(writer, costStatement.ByCategory, jsonSerializerOptions);
            writer.WritePropertyName("byWbs");
            JsonSerializer.Serialize(writer, costStatement.ByWbs, jsonSerializerOptions);
            writer.WritePropertyName("totals");
            JsonSerializer.Serialize(writer, costStatement.Totals, jsonSerializerOptions);
            writer.WritePropertyName("reconciliation");
            JsonSerializer.Serialize(writer, costStatement.Reconciliation, jsonSerializerOptions);
            // Counts and the locked flag are plain values, written as a JSON number and a JSON
            // boolean.
            writer.WriteNumber("lateCount", costStatement.LateCount);

            writer.WriteNumber("excludedQuestioned", costStatement.ExcludedQuestioned);

            writer.WriteBoolean("locked", costStatement.Locked);

            writer.WritePropertyName("thread");
            JsonSerializer.Serialize(writer, costStatement.Thread, jsonSerializerOptions);
            writer.WritePropertyName("allowed");
            JsonSerializer.Serialize(writer, costStatement.Allowed, jsonSerializerOptions);
            // Each of the six nullable required fields is always written, as JSON null when empty,
            // because Read rejects a statement that leaves any of them out.
            if (costStatement.FeeRuleVersion != null)
                writer.WriteNumber("feeRuleVersion", costStatement.FeeRuleVersion.Value);
            else
                writer.WriteNull("feeRuleVersion");

            if (costStatement.Gmp != null)
            {
                writer.WritePropertyName("gmp");
                JsonSerializer.Serialize(writer, costStatement.Gmp, jsonSerializerOptions);
            }
            else
                writer.WriteNull("gmp");

            // The timestamp pattern has seven fractional digits, and K writes the offset for a
            // DateTimeOffset. A time of 14:05:09.5 at offset +01:00 therefore ends in
            // T14:05:09.5000000+01:00.
            if (costStatement.SubmittedAt != null)
                writer.WriteString("submittedAt", costStatement.SubmittedAt.Value.ToString(SubmittedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("submittedAt");

            if (costStatement.SubmittedBy != null)
                writer.WriteString("submittedBy", costStatement.SubmittedBy);
            else
                writer.WriteNull("submittedBy");

            if (costStatement.ApprovedAt != null)
                writer.WriteString("approvedAt", costStatement.ApprovedAt.Value.ToString(ApprovedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("approvedAt");

            if (costStatement.ApprovedBy != null)
                writer.WriteString("approvedBy", costStatement.ApprovedBy);
            else
                writer.WriteNull("approvedBy");
            // Unlike the fields above, statusText and carriedFrom are left out entirely when their
            // Option is unset, since Read treats both as optional.
            if (costStatement.StatusTextOption.IsSet)
                writer.WriteString("statusText", costStatement.StatusText);

            // A set carriedFrom Option holding null would make Nullable.Value throw
            // InvalidOperationException; Read never builds that state because it rejects a null
            // carriedFrom.
            if (costStatement.CarriedFromOption.IsSet)
                writer.WriteNumber("carriedFrom", costStatement.CarriedFromOption.Value!.Value);
        }
    }
}
