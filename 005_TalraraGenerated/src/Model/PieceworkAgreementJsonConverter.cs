/*
 * Converts PieceworkAgreement objects to and from JSON. Read walks the tokens of one object and
 * places each known property in an Option, which records whether the key appeared as well as its
 * value. It then checks, in two passes, that required keys are present and that non-nullable
 * values are not null, and only after that calls the constructor. Write opens an object and passes
 * the fields to WriteProperties, which rejects null references before emitting anything. The
 * nested payments list goes through JsonSerializer with the caller's options in both directions,
 * so any PieceworkPayment converter registered in those options is used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PieceworkAgreement" />
    /// </summary>
    public class PieceworkAgreementJsonConverter : JsonConverter<PieceworkAgreement>
    {
        /// <summary>
        /// Deserializes json to <see cref="PieceworkAgreement" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override PieceworkAgreement Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth is recorded before any Read, so the loop can tell this object's closing
            // token from the closing tokens of nested objects or arrays, which sit at a greater
            // depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted here, but an array has no property names directly inside
            // it. In that case nothing is collected, and the first required-property check throws
            // for id.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> id = default;
            Option<string?> crewName = default;
            Option<string?> trade = default;
            Option<string?> unit = default;
            Option<string?> rate = default;
            Option<string?> scope = default;
            Option<string?> categoryId = default;
            Option<double?> retentionPct = default;
            Option<PieceworkAgreement.StatusEnum?> status = default;
            Option<string?> measuredQty = default;
            Option<string?> paidQty = default;
            Option<string?> payableQty = default;
            Option<string?> paidNet = default;
            Option<string?> retentionHeld = default;
            Option<List<PieceworkPayment>?> payments = default;
            Option<string?> boqLineId = default;
            Option<string?> itemCode = default;
            Option<string?> wbsNodeId = default;
            Option<bool?> manual = default;
            Option<string?> manualText = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the EndObject at the starting depth. For example, the
                // EndArray or EndObject inside "payments" is one level deeper and does not end the
                // loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are matched. Keys inside nested
                // values, including unknown ones the loop walks through, are never mistaken for
                // top-level keys.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value, so each case
                    // below reads the value token directly.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a non-string token. For example,
                            // "rate": 12.5 written as a number fails here; "rate": "12.5" is read
                            // as the string.
                            id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "crewName":
                            crewName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "trade":
                            trade = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "unit":
                            unit = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "rate":
                            rate = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "scope":
                            scope = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "categoryId":
                            categoryId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "retentionPct":
                            // The null token is tested first because GetDouble throws on null. For
                            // example, "retentionPct": 0.05 gives 0.05, while null gives a set
                            // Option holding null, which the non-null check below rejects.
                            retentionPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "status":
                            string? statusRawValue = utf8JsonReader.GetString();
                            // A null status skips the assignment and leaves status unset, so the
                            // presence check later throws ArgumentException for status rather than
                            // the null check.
                            if (statusRawValue == null)
                                continue;
                            // An unrecognised status string is not replaced by a fallback value;
                            // it ends deserialization with a JsonException.
                            if (PieceworkAgreement.StatusEnumFromStringOrDefault(statusRawValue) is PieceworkAgreement.StatusEnum statusEnum)
                                status = new Option<PieceworkAgreement.StatusEnum?>(statusEnum);
                            else
                                throw new JsonException();
                            break;
                        case "measuredQty":
                            measuredQty = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "paidQty":
                            paidQty = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "payableQty":
                            payableQty = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "paidNet":
                            paidNet = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "retentionHeld":
                            retentionHeld = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "payments":
                            // The serializer consumes the whole array and leaves the reader on its
                            // EndArray, so the next loop Read moves to the following property. A
                            // JSON null here produces a set Option with a null list.
                            payments = new Option<List<PieceworkPayment>?>(JsonSerializer.Deserialize<List<PieceworkPayment>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "boqLineId":
                            boqLineId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "wbsNodeId":
                            wbsNodeId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "manual":
                            manual = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "manualText":
                            manualText = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored. If the value of an unknown key is an object or
                        // array, the loop simply reads through its tokens, and the depth test
                        // keeps its inner keys from matching.
                        default:
                            break;
                    }
                }
            }

            // The first pass checks that each required key is present. The checks run in
            // declaration order, so when several keys are missing the exception names the first
            // one, for example id before crewName. manual and manualText have no presence check
            // and may be omitted.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(id));

            if (!crewName.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(crewName));

            if (!trade.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(trade));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(unit));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(rate));

            if (!scope.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(scope));

            if (!categoryId.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(categoryId));

            if (!retentionPct.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(retentionPct));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(status));

            if (!measuredQty.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(measuredQty));

            if (!paidQty.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(paidQty));

            if (!payableQty.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(payableQty));

            if (!paidNet.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(paidNet));

            if (!retentionHeld.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(retentionHeld));

            if (!payments.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(payments));

            // boqLineId, itemCode and wbsNodeId must appear, but the null checks below skip them,
            // so an explicit null is accepted for these three. Write mirrors this by emitting null
            // for them.
            if (!boqLineId.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(boqLineId));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(itemCode));

            if (!wbsNodeId.IsSet)
                throw new ArgumentException("Property is required for class PieceworkAgreement.", nameof(wbsNodeId));

            // The second pass rejects JSON nulls for the remaining keys. It runs only after every
            // presence check has passed, so a missing key is always reported before a null one.
            if (id.IsSet && id.Value is null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class PieceworkAgreement.");

            if (crewName.IsSet && crewName.Value is null)
                throw new ArgumentNullException(nameof(crewName), "Property is not nullable for class PieceworkAgreement.");

            if (trade.IsSet && trade.Value is null)
                throw new ArgumentNullException(nameof(trade), "Property is not nullable for class PieceworkAgreement.");

            if (unit.IsSet && unit.Value is null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class PieceworkAgreement.");

            if (rate.IsSet && rate.Value is null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class PieceworkAgreement.");

            if (scope.IsSet && scope.Value is null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class PieceworkAgreement.");

            if (categoryId.IsSet && categoryId.Value is null)
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class PieceworkAgreement.");

            if (retentionPct.IsSet && retentionPct.Value == null)
                throw new ArgumentNullException(nameof(retentionPct), "Property is not nullable for class PieceworkAgreement.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class PieceworkAgreement.");

            if (measuredQty.IsSet && measuredQty.Value is null)
                throw new ArgumentNullException(nameof(measuredQty), "Property is not nullable for class PieceworkAgreement.");

            if (paidQty.IsSet && paidQty.Value is null)
                throw new ArgumentNullException(nameof(paidQty), "Property is not nullable for class PieceworkAgreement.");

            if (payableQty.IsSet && payableQty.Value is null)
                throw new ArgumentNullException(nameof(payableQty), "Property is not nullable for class PieceworkAgreement.");

            if (paidNet.IsSet && paidNet.Value is null)
                throw new ArgumentNullException(nameof(paidNet), "Property is not nullable for class PieceworkAgreement.");

            if (retentionHeld.IsSet && retentionHeld.Value is null)
                throw new ArgumentNullException(nameof(retentionHeld), "Property is not nullable for class PieceworkAgreement.");

            if (payments.IsSet && payments.Value is null)
                throw new ArgumentNullException(nameof(payments), "Property is not nullable for class PieceworkAgreement.");

            // manual and manualText may be absent, but when present they must not be null.
            if (manual.IsSet && manual.Value == null)
                throw new ArgumentNullException(nameof(manual), "Property is not nullable for class PieceworkAgreement.");

            if (manualText.IsSet && manualText.Value is null)
                throw new ArgumentNullException(nameof(manualText), "Property is not nullable for class PieceworkAgreement.");

            // The null-forgiving operators rely on the two passes above. retentionPct and status
            // are unwrapped twice, from Option and then from Nullable. manual and manualText are
            // passed as Options, so the object still knows whether they appeared.
            return new PieceworkAgreement(id.Value!, crewName.Value!, trade.Value!, unit.Value!, rate.Value!, scope.Value!, categoryId.Value!, retentionPct.Value!.Value!, status.Value!.Value!, measuredQty.Value!, paidQty.Value!, payableQty.Value!, paidNet.Value!, retentionHeld.Value!, payments.Value!, boqLineId.Value!, itemCode.Value!, wbsNodeId.Value!, manual, manualText);
        }

        /// <summary>
        /// Serializes a <see cref="PieceworkAgreement" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pieceworkAgreement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PieceworkAgreement pieceworkAgreement, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only name/value pairs and needs this enclosing object. If it
            // is called without an open object, the writer throws unless its validation is
            // skipped.
            writer.WriteStartObject();

            WriteProperties(writer, pieceworkAgreement, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="PieceworkAgreement" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pieceworkAgreement"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PieceworkAgreement pieceworkAgreement, JsonSerializerOptions jsonSerializerOptions)
        {
            // All reference-typed required fields are checked before the first write, so a null
            // property fails without leaving a half-written object. RetentionPct and Status are
            // value types and have no check.
            if (pieceworkAgreement.Id == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.Id), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.CrewName == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.CrewName), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.Trade == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.Trade), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.Unit == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.Unit), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.Rate == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.Rate), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.Scope == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.Scope), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.CategoryId == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.CategoryId), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.MeasuredQty == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.MeasuredQty), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.PaidQty == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.PaidQty), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.PayableQty == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.PayableQty), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.PaidNet == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.PaidNet), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.RetentionHeld == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.RetentionHeld), "Property is required for class PieceworkAgreement.");

            if (pieceworkAgreement.Payments == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.Payments), "Property is required for class PieceworkAgreement.");

            // ManualText counts as missing only when its Option was set, for example after a read
            // of "manualText" followed by assigning null. An unset ManualText passes this check.
            if (pieceworkAgreement.ManualTextOption.IsSet && pieceworkAgreement.ManualText == null)
                throw new ArgumentNullException(nameof(pieceworkAgreement.ManualText), "Property is required for class PieceworkAgreement.");

            writer.WriteString("id", pieceworkAgreement.Id);
            writer.WriteString("crewName", pieceworkAgreement.CrewName);
            writer.WriteString("trade", pieceworkAgreement.Trade);
            writer.WriteString("unit", pieceworkAgreement.Unit);
            writer.WriteString("rate", pieceworkAgreement.Rate);
            writer.WriteString("scope", pieceworkAgreement.Scope);
            writer.WriteString("categoryId", pieceworkAgreement.CategoryId);
            // The number is written as a JSON number, for example 0.05, which matches the
            // GetDouble call in Read.
            writer.WriteNumber("retentionPct", pieceworkAgreement.RetentionPct);

            // The enum is turned back into the string form that StatusEnumFromStringOrDefault
            // accepts, so the value survives a write-then-read round trip.
            var statusRawValue = PieceworkAgreement.StatusEnumToJsonValue(pieceworkAgreement.Status);
            writer.WriteString("status", statusRawValue);
            writer.WriteString("measuredQty", pieceworkAgreement.MeasuredQty);
            writer.WriteString("paidQty", pieceworkAgreement.PaidQty);
            writer.WriteString("payableQty", pieceworkAgreement.PayableQty);
            writer.WriteString("paidNet", pieceworkAgreement.PaidNet);
            writer.WriteString("retentionHeld", pieceworkAgreement.RetentionHeld);
            // The property name is written separately because JsonSerializer.Serialize writes only
            // a value, not a name/value pair.
            writer.WritePropertyName("payments");
            JsonSerializer.Serialize(writer, pieceworkAgreement.Payments, jsonSerializerOptions);
            // Unlike the fields above, these three are always written, either as a string or as a
            // JSON null. This matches Read, which requires the keys to be present but allows them
            // to be null.
            if (pieceworkAgreement.BoqLineId != null)
                writer.WriteString("boqLineId", pieceworkAgreement.BoqLineId);
            else
                writer.WriteNull("boqLineId");

            if (pieceworkAgreement.ItemCode != null)
                writer.WriteString("itemCode", pieceworkAgreement.ItemCode);
            else
                writer.WriteNull("itemCode");

            if (pieceworkAgreement.WbsNodeId != null)
                writer.WriteString("wbsNodeId", pieceworkAgreement.WbsNodeId);
            else
                writer.WriteNull("wbsNodeId");

            // manual is written only when its Option was set; otherwise the key is omitted, and
            // Read accepts the omission.
            if (pieceworkAgreement.ManualOption.IsSet)
                writer.WriteBoolean("manual", pieceworkAgreement.ManualOption.Value!.Value);

            // manualText follows the same rule as manual: the key is omitted when its Option is
            // unset, so an object read without it is written back without it.
            if (pieceworkAgreement.ManualTextOption.IsSet)
                writer.WriteString("manualText", pieceworkAgreement.ManualText);
        }
    }
}
