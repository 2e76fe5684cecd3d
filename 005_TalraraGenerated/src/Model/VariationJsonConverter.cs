/*
 * Reads and writes Variation as JSON with System.Text.Json by hand. Read scans one object's
 * top-level properties into one Option per field, then checks them in two passes: seventeen
 * properties must be present, and most properties must not be JSON null, while approvedQty, rate,
 * value, decidedBy, decidedOn and decisionNote may be null. Required values are unwrapped into the
 * Variation constructor and optional ones are passed as Options, so their presence survives. Write
 * emits an object whose required fields always appear, whose nullable required fields appear as
 * JSON null when empty, and whose optional fields appear only when set, with dates formatted by
 * the three format properties.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The three date formats have private setters, so code outside this class cannot change them,
    /// and Write always applies them with the invariant culture.
    /// </summary>
    public class VariationJsonConverter : JsonConverter<Variation>
    {
        /// <summary>
        /// The format to use to serialize DecidedOn
        /// </summary>
        public string DecidedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize OrderedOn
        /// </summary>
        public string OrderedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a Variation from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">Throws if the JSON property is null.</exception>
        /// <exception cref="ArgumentException">Throws if a required JSON property is missing.</exception>
        /// <exception cref="JsonException"></exception>
        public override Variation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's property names sit one level deeper and
            // its end token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare string, number or null is rejected before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only on the end token that matches how the value opened.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option and a case below replaces it only when its
            // property appears, so IsSet later separates absent properties from ones that were
            // sent, even when they were sent as null.
            Option<string?> id = default;
            Option<string?> varRef = default;
            Option<string?> projectId = default;
            Option<string?> itemCode = default;
            Option<string?> fromSheet = default;
            Option<string?> qty = default;
            Option<Unit?> unit = default;
            Option<VariationStatus?> status = default;
            Option<VariationReason?> reason = default;
            Option<string?> justification = default;
            Option<List<ApprovalStep>?> chain = default;
            Option<string?> approvedQty = default;
            Option<string?> rate = default;
            Option<string?> value = default;
            Option<string?> decidedBy = default;
            Option<DateOnly?> decidedOn = default;
            Option<string?> decisionNote = default;
            Option<VariationKind?> kind = default;
            Option<string?> reverses = default;
            Option<string?> reversedBy = default;
            Option<string?> oldRate = default;
            Option<string?> newRate = default;
            Option<string?> raisedBy = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed?> allowed = default;
            Option<bool?> selfApproved = default;
            Option<DateOnly?> orderedOn = default;
            Option<string?> groupRef = default;
            Option<string?> unitLabel = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An input opening with an array is accepted, but the names of objects inside it
                // sit two levels deep, so nothing is read and the presence check on id throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start belong to this object; e.g. for an
                // object at depth 0, names at depth 1 are read, while names inside an unknown
                // property's object value are not.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token; each case reads that value and leaves the reader
                    // on its last token, so the next loop Read moves past it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null and throws for numbers,
                            // booleans or objects, so string fields such as qty and rate must
                            // arrive as JSON strings, not numbers.
                            id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "ref":
                            // The JSON name ref lands in varRef because ref is a C# keyword.
                            varRef = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "fromSheet":
                            fromSheet = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "qty":
                            qty = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "unit":
                            // Enum-like fields go through JsonSerializer with the caller's
                            // options, so how their text maps to values depends on the converters
                            // those options supply.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<VariationStatus?>(JsonSerializer.Deserialize<VariationStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reason":
                            reason = new Option<VariationReason?>(JsonSerializer.Deserialize<VariationReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "justification":
                            justification = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "chain":
                            // The whole array, nested ApprovalStep objects included, is read in
                            // one call that also moves the reader to the closing bracket, so the
                            // outer loop never sees the item property names.
                            chain = new Option<List<ApprovalStep>?>(JsonSerializer.Deserialize<List<ApprovalStep>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "approvedQty":
                            approvedQty = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "rate":
                            rate = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "value":
                            value = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "decidedBy":
                            decidedBy = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "decidedOn":
                            // Read as a nullable DateOnly, so a JSON null becomes a set-but-null
                            // value, which the checks below accept for decidedOn.
                            decidedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "decisionNote":
                            decisionNote = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "kind":
                            kind = new Option<VariationKind?>(JsonSerializer.Deserialize<VariationKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reverses":
                            reverses = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "reversedBy":
                            reversedBy = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "oldRate":
                            oldRate = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "newRate":
                            newRate = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "raisedBy":
                            raisedBy = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "archivedAt":
                            // Read as a non-nullable DateTimeOffset and then wrapped, so the
                            // stored Option holds a value whenever the property is present.
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            allowed = new Option<Allowed?>(JsonSerializer.Deserialize<Allowed?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "selfApproved":
                            // The null token is tested before GetBoolean because GetBoolean throws
                            // on anything but true or false; a null stored here is then refused by
                            // the null pass.
                            selfApproved = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "orderedOn":
                            // Like archivedAt, read as a non-nullable DateOnly and then wrapped.
                            orderedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "groupRef":
                            groupRef = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are ignored; the inner tokens of an object or array
                        // value go through later loop turns and fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // First pass, presence: the first missing required property throws with the local's
            // name, e.g. varRef, not ref, when ref is absent.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(id));

            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(varRef));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(projectId));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(itemCode));

            if (!fromSheet.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(fromSheet));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(qty));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(unit));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(status));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(reason));

            if (!justification.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(justification));

            if (!chain.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(chain));

            if (!approvedQty.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(approvedQty));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(rate));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(value));

            if (!decidedBy.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(decidedBy));

            if (!decidedOn.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(decidedOn));

            if (!decisionNote.IsSet)
                throw new ArgumentException("Property is required for class Variation.", nameof(decisionNote));

            // Second pass, nullness: approvedQty, rate, value, decidedBy, decidedOn and
            // decisionNote are left out, so they must be present but may be null, while optional
            // fields may be absent but not null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Variation.");

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class Variation.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class Variation.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class Variation.");

            if (fromSheet.IsSet && fromSheet.Value == null)
                throw new ArgumentNullException(nameof(fromSheet), "Property is not nullable for class Variation.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class Variation.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class Variation.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class Variation.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class Variation.");

            if (justification.IsSet && justification.Value == null)
                throw new ArgumentNullException(nameof(justification), "Property is not nullable for class Variation.");

            if (chain.IsSet && chain.Value == null)
                throw new ArgumentNullException(nameof(chain), "Property is not nullable for class Variation.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class Variation.");

            if (reverses.IsSet && reverses.Value == null)
                throw new ArgumentNullException(nameof(reverses), "Property is not nullable for class Variation.");

            if (reversedBy.IsSet && reversedBy.Value == null)
                throw new ArgumentNullException(nameof(reversedBy), "Property is not nullable for class Variation.");

            if (oldRate.IsSet && oldRate.Value == null)
                throw new ArgumentNullException(nameof(oldRate), "Property is not nullable for class Variation.");

            if (newRate.IsSet && newRate.Value == null)
                throw new ArgumentNullException(nameof(newRate), "Property is not nullable for class Variation.");

            if (raisedBy.IsSet && raisedBy.Value == null)
                throw new ArgumentNullException(nameof(raisedBy), "Property is not nullable for class Variation.");

            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class Variation.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class Variation.");

            if (selfApproved.IsSet && selfApproved.Value == null)
                throw new ArgumentNullException(nameof(selfApproved), "Property is not nullable for class Variation.");

            if (orderedOn.IsSet && orderedOn.Value == null)
                throw new ArgumentNullException(nameof(orderedOn), "Property is not nullable for class Variation.");

            if (groupRef.IsSet && groupRef.Value == null)
                throw new ArgumentNullException(nameof(groupRef), "Property is not nullable for class Variation.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class Variation.");

            // Required values are unwrapped, with the double Value on enums unwrapping the Option
            // and then the nullable enum; the six nullable required fields pass through whatever
            // value was read, possibly null. Optional fields go in as whole Options, so the
            // instance still knows which ones were sent.
            return new Variation(id.Value!, varRef.Value!, projectId.Value!, itemCode.Value!, fromSheet.Value!, qty.Value!, unit.Value!.Value!, status.Value!.Value!, reason.Value!.Value!, justification.Value!, chain.Value!, approvedQty.Value!, rate.Value!, value.Value!, decidedBy.Value!, decidedOn.Value!, decisionNote.Value!, kind, reverses, reversedBy, oldRate, newRate, raisedBy, archivedAt, allowed, selfApproved, orderedOn, groupRef, unitLabel);
        }

        /// <summary>
        /// Serializes a Variation
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Variation variation, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here, and WriteProperties writes only the members, so a
            // caller using WriteProperties directly must already have opened an object.
            writer.WriteStartObject();

            WriteProperties(writer, variation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a Variation's properties (fields and/or public getter properties) to the Utf8JsonWriter.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Variation variation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required reference fields are checked before any member is written, so a null one
            // throws without leaving a partial member list.
            if (variation.Id == null)
                throw new ArgumentNullException(nameof(variation.Id), "Property is required for class Variation.");

            if (variation.Ref == null)
                throw new ArgumentNullException(nameof(variation.Ref), "Property is required for class Variation.");

            if (variation.ProjectId == null)
                throw new ArgumentNullException(nameof(variation.ProjectId), "Property is required for class Variation.");

            if (variation.ItemCode == null)
                throw new ArgumentNullException(nameof(variation.ItemCode), "Property is required for class Variation.");

            if (variation.FromSheet == null)
                throw new ArgumentNullException(nameof(variation.FromSheet), "Property is required for class Variation.");

            if (variation.Qty == null)
                throw new ArgumentNullException(nameof(variation.Qty), "Property is required for class Variation.");

            if (variation.Justification == null)
                throw new ArgumentNullException(nameof(variation.Justification), "Property is required for class Variation.");

            if (variation.Chain == null)
                throw new ArgumentNullException(nameof(variation.Chain), "Property is required for class Variation.");

            // Optional fields may be unset, but once set they must not be null, matching the null
            // pass in Read.
            if (variation.ReversesOption.IsSet && variation.Reverses == null)
                throw new ArgumentNullException(nameof(variation.Reverses), "Property is required for class Variation.");

            if (variation.ReversedByOption.IsSet && variation.ReversedBy == null)
                throw new ArgumentNullException(nameof(variation.ReversedBy), "Property is required for class Variation.");

            if (variation.OldRateOption.IsSet && variation.OldRate == null)
                throw new ArgumentNullException(nameof(variation.OldRate), "Property is required for class Variation.");

            if (variation.NewRateOption.IsSet && variation.NewRate == null)
                throw new ArgumentNullException(nameof(variation.NewRate), "Property is required for class Variation.");

            if (variation.RaisedByOption.IsSet && variation.RaisedBy == null)
                throw new ArgumentNullException(nameof(variation.RaisedBy), "Property is required for class Variation.");

            if (variation.AllowedOption.IsSet && variation.Allowed == null)
                throw new ArgumentNullException(nameof(variation.Allowed), "Property is required for class Variation.");

            if (variation.GroupRefOption.IsSet && variation.GroupRef == null)
                throw new ArgumentNullException(nameof(variation.GroupRef), "Property is required for class Variation.");

            if (variation.UnitLabelOption.IsSet && variation.UnitLabel == null)
                throw new ArgumentNullException(nameof(variation.UnitLabel), "Property is required for class Variation.");

            writer.WriteString("id", variation.Id);

            writer.WriteString("ref", variation.Ref);

            writer.WriteString("projectId", variation.ProjectId);

            writer.WriteString("itemCode", variation.ItemCode);

            writer.WriteString("fromSheet", variation.FromSheet);

            writer.WriteString("qty", variation.Qty);

            // Enum fields are turned into their JSON strings by their value converters and written
            // as strings.
            var unitRawValue = UnitValueConverter.ToJsonValue(variation.Unit);
            writer.WriteString("unit", unitRawValue);

            var statusRawValue = VariationStatusValueConverter.ToJsonValue(variation.Status);
            writer.WriteString("status", statusRawValue);

            var reasonRawValue = VariationReasonValueConverter.ToJsonValue(variation.Reason);
            writer.WriteString("reason", reasonRawValue);

            writer.WriteString("justification", variation.Justification);

            // chain is written through JsonSerializer with the same options, so each ApprovalStep
            // uses whatever converter those options provide.
            writer.WritePropertyName("chain");
            JsonSerializer.Serialize(writer, variation.Chain, jsonSerializerOptions);

            // These six fields are required but nullable, so they are always written, as JSON null
            // when empty, which Read accepts because it demands presence but allows null for them.
            if (variation.ApprovedQty != null)
                writer.WriteString("approvedQty", variation.ApprovedQty);
            else
                writer.WriteNull("approvedQty");

            if (variation.Rate != null)
                writer.WriteString("rate", variation.Rate);
            else
                writer.WriteNull("rate");

            if (variation.Value != null)
                writer.WriteString("value", variation.Value);
            else
                writer.WriteNull("value");

            if (variation.DecidedBy != null)
                writer.WriteString("decidedBy", variation.DecidedBy);
            else
                writer.WriteNull("decidedBy");

            // The DateOnly is formatted with DecidedOnFormat and the invariant culture rather than
            // through the serializer options.
            if (variation.DecidedOn != null)
                writer.WriteString("decidedOn", variation.DecidedOn.Value.ToString(DecidedOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("decidedOn");

            if (variation.DecisionNote != null)
                writer.WriteString("decisionNote", variation.DecisionNote);
            else
                writer.WriteNull("decisionNote");

            // From here on, each optional field is written only when its Option is set, so a
            // Variation read without kind is written back without kind instead of with a null.
            if (variation.KindOption.IsSet)
            {            
                var kindRawValue = VariationKindValueConverter.ToJsonValue(variation.Kind!.Value);
                writer.WriteString("kind", kindRawValue);
            }

            if (variation.ReversesOption.IsSet)
                writer.WriteString("reverses", variation.Reverses);

            if (variation.ReversedByOption.IsSet)
                writer.WriteString("reversedBy", variation.ReversedBy);

            if (variation.OldRateOption.IsSet)
                writer.WriteString("oldRate", variation.OldRate);

            if (variation.NewRateOption.IsSet)
                writer.WriteString("newRate", variation.NewRate);

            if (variation.RaisedByOption.IsSet)
                writer.WriteString("raisedBy", variation.RaisedBy);

            // Value!.Value unwraps the Option and then the nullable DateTimeOffset before
            // formatting with ArchivedAtFormat.
            if (variation.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", variation.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // allowed is a nested value, so it goes through the serializer rather than being
            // written as a string.
            if (variation.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, variation.Allowed, jsonSerializerOptions);
            }
            // Written as a JSON true or false, not as a string.
            if (variation.SelfApprovedOption.IsSet)
                writer.WriteBoolean("selfApproved", variation.SelfApprovedOption.Value!.Value);

            // Formatted with OrderedOnFormat and the invariant culture, like decidedOn.
            if (variation.OrderedOnOption.IsSet)
                writer.WriteString("orderedOn", variation.OrderedOnOption.Value!.Value.ToString(OrderedOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (variation.GroupRefOption.IsSet)
                writer.WriteString("groupRef", variation.GroupRef);

            if (variation.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", variation.UnitLabel);
        }
    }
}
