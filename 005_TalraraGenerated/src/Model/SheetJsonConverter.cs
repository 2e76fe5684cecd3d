/*
 * Reads and writes a Sheet as a JSON object for System.Text.Json. Read walks the tokens of one
 * object and stores each recognised top-level property in an Option local, so that an absent
 * property and one sent as null stay distinct. It then checks which properties must be present and
 * which may not be null, and only after that calls the Sheet constructor. Write opens and closes
 * the object and leaves the body to WriteProperties, which validates the sheet first and then
 * writes properties in a fixed order, leaving out optional ones whose Option is not set. The three
 * format properties are used only when writing; Read parses dates through the serializer options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Sheet" />
    /// </summary>
    public class SheetJsonConverter : JsonConverter<Sheet>
    {
        /// <summary>
        /// Returns a fully checked Sheet or throws one of three exceptions. A wrong starting token
        /// gives JsonException, a missing required property gives ArgumentException, and a property
        /// that may not be null but is gives ArgumentNullException.
        /// </summary>
        public override Sheet Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The loop uses it to find the matching end
            // token and to pick out only the properties that belong directly to this object rather
            // than to nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered with the reader on the opening token. Any other token in place
            // of the sheet, such as a string or a number, is rejected with a JsonException before
            // anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // The opening token is remembered so the loop stops on an end token of the same kind.
            // An array start is accepted and is read until its matching EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default, unset state until its property name is met, which
            // lets the checks below tell a missing property from one sent as JSON null. The JSON
            // fields ref and lock are stored in varRef and varLock.
            Option<string?> id = default;
            Option<string?> varRef = default;
            Option<string?> projectId = default;
            Option<string?> itemCode = default;
            Option<string?> itemDesc = default;
            Option<Unit?> unit = default;
            Option<string?> node = default;
            Option<FormulaKey?> formula = default;
            Option<SheetStatus?> status = default;
            Option<string?> measuredBy = default;
            Option<DateOnly?> measuredOn = default;
            Option<List<SheetLine>?> lines = default;
            Option<string?> total = default;
            Option<string?> executedBefore = default;
            Option<string?> cumulative = default;
            Option<string?> effectiveQty = default;
            Option<string?> rate = default;
            Option<string?> amount = default;
            Option<string?> nodeId = default;
            Option<Lock?> varLock = default;
            Option<Breach?> breach = default;
            Option<SheetReturn?> returned = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed?> allowed = default;
            Option<DateOnly?> beforeCommencement = default;
            Option<SheetEndorsement?> endorsement = default;
            Option<string?> awaiting = default;
            Option<SheetDuties?> duties = default;
            Option<SheetUnitOver?> unitOver = default;
            Option<string?> formulaKey = default;
            Option<string?> unitLabel = default;
            Option<bool?> selfApproved = default;
            Option<List<SheetStage>?> stages = default;

            // Each pass advances one token. The value readers in the switch leave the reader on
            // the last token of the value they consume, so the next Read lands on the following
            // property name or on the closing token.
            while (utf8JsonReader.Read())
            {
                // This stops only at the closing brace of this object. Closing braces of nested
                // objects sit at a deeper depth and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start token are fields of the
                // sheet. Values of unrecognised properties are not skipped explicitly; their inner
                // tokens are read by this loop and ignored because their property names sit
                // deeper.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The name is read first, and the following Read steps onto the value token
                    // that the matching case consumes.
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive. If a name appears twice, the later
                    // value replaces the earlier one.
                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, and the null-forgiving
                            // operator does not change that at run time. The null is stored here
                            // and rejected later by the nullability checks. A number or other
                            // non-string token makes GetString throw InvalidOperationException.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ref":
                            varRef = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "itemDesc":
                            itemDesc = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Enum-like and object values are handed back to the serializer with
                            // the same options, so whatever converter those options hold for the
                            // type decides which text is accepted.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "node":
                            node = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "formula":
                            formula = new Option<FormulaKey?>(JsonSerializer.Deserialize<FormulaKey?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<SheetStatus?>(JsonSerializer.Deserialize<SheetStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "measuredBy":
                            measuredBy = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "measuredOn":
                            // The value is deserialized as non-nullable DateOnly, so a JSON null
                            // here makes the serializer throw JsonException instead of reaching
                            // the nullability check below. The same holds for archivedAt and
                            // beforeCommencement.
                            measuredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lines":
                            // A JSON null gives a null list, which the nullability check later
                            // rejects. An empty array gives an empty list and passes.
                            lines = new Option<List<SheetLine>?>(JsonSerializer.Deserialize<List<SheetLine>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "total":
                            total = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "executedBefore":
                            executedBefore = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "cumulative":
                            cumulative = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "effectiveQty":
                            effectiveQty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            rate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nodeId":
                            nodeId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lock":
                            // Lock, breach and returned are required to be present, but they have
                            // no nullability check below, so each may arrive as null.
                            varLock = new Option<Lock?>(JsonSerializer.Deserialize<Lock?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "returned":
                            returned = new Option<SheetReturn?>(JsonSerializer.Deserialize<SheetReturn?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            allowed = new Option<Allowed?>(JsonSerializer.Deserialize<Allowed?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "beforeCommencement":
                            beforeCommencement = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "endorsement":
                            endorsement = new Option<SheetEndorsement?>(JsonSerializer.Deserialize<SheetEndorsement?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "awaiting":
                            awaiting = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "duties":
                            duties = new Option<SheetDuties?>(JsonSerializer.Deserialize<SheetDuties?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "unitOver":
                            unitOver = new Option<SheetUnitOver?>(JsonSerializer.Deserialize<SheetUnitOver?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "formulaKey":
                            formulaKey = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "selfApproved":
                            // Null is tested before GetBoolean, which would throw on a null token.
                            // The stored null is then rejected by the nullability check. A string
                            // such as "true" still makes GetBoolean throw.
                            selfApproved = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "stages":
                            stages = new Option<List<SheetStage>?>(JsonSerializer.Deserialize<List<SheetStage>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored, so extra fields in the input do not
                        // fail the read.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any nullability check, so a sheet that lacks id and
            // has a null ref reports the missing id. Twenty-one properties must be present, and
            // each error names the local, for example varRef rather than ref.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(id));

            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(varRef));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(projectId));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(itemCode));

            if (!itemDesc.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(itemDesc));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(unit));

            if (!node.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(node));

            if (!formula.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(formula));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(status));

            if (!measuredBy.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(measuredBy));

            if (!measuredOn.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(measuredOn));

            if (!lines.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(lines));

            if (!total.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(total));

            if (!executedBefore.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(executedBefore));

            if (!cumulative.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(cumulative));

            if (!effectiveQty.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(effectiveQty));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(rate));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(amount));

            // For lock, breach and returned only presence is checked. An explicit JSON null passes
            // and reaches the constructor as null.
            if (!varLock.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(varLock));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(breach));

            if (!returned.IsSet)
                throw new ArgumentException("Property is required for class Sheet.", nameof(returned));

            // A property that is present may not be null. Optional properties such as nodeId are
            // checked only when set, so leaving them out is allowed, while sending them as null
            // throws ArgumentNullException.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Sheet.");

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class Sheet.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class Sheet.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class Sheet.");

            if (itemDesc.IsSet && itemDesc.Value == null)
                throw new ArgumentNullException(nameof(itemDesc), "Property is not nullable for class Sheet.");

            // For nullable value types such as unit, this catches a JSON null, which the nullable
            // deserialization turned into a value with nothing in it.
            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class Sheet.");

            if (node.IsSet && node.Value == null)
                throw new ArgumentNullException(nameof(node), "Property is not nullable for class Sheet.");

            if (formula.IsSet && formula.Value == null)
                throw new ArgumentNullException(nameof(formula), "Property is not nullable for class Sheet.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class Sheet.");

            if (measuredBy.IsSet && measuredBy.Value == null)
                throw new ArgumentNullException(nameof(measuredBy), "Property is not nullable for class Sheet.");

            if (measuredOn.IsSet && measuredOn.Value == null)
                throw new ArgumentNullException(nameof(measuredOn), "Property is not nullable for class Sheet.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class Sheet.");

            if (total.IsSet && total.Value == null)
                throw new ArgumentNullException(nameof(total), "Property is not nullable for class Sheet.");

            if (executedBefore.IsSet && executedBefore.Value == null)
                throw new ArgumentNullException(nameof(executedBefore), "Property is not nullable for class Sheet.");

            if (cumulative.IsSet && cumulative.Value == null)
                throw new ArgumentNullException(nameof(cumulative), "Property is not nullable for class Sheet.");

            if (effectiveQty.IsSet && effectiveQty.Value == null)
                throw new ArgumentNullException(nameof(effectiveQty), "Property is not nullable for class Sheet.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class Sheet.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class Sheet.");

            if (nodeId.IsSet && nodeId.Value == null)
                throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class Sheet.");

            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class Sheet.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class Sheet.");

            if (beforeCommencement.IsSet && beforeCommencement.Value == null)
                throw new ArgumentNullException(nameof(beforeCommencement), "Property is not nullable for class Sheet.");

            if (endorsement.IsSet && endorsement.Value == null)
                throw new ArgumentNullException(nameof(endorsement), "Property is not nullable for class Sheet.");

            if (awaiting.IsSet && awaiting.Value == null)
                throw new ArgumentNullException(nameof(awaiting), "Property is not nullable for class Sheet.");

            if (duties.IsSet && duties.Value == null)
                throw new ArgumentNullException(nameof(duties), "Property is not nullable for class Sheet.");

            if (unitOver.IsSet && unitOver.Value == null)
                throw new ArgumentNullException(nameof(unitOver), "Property is not nullable for class Sheet.");

            if (formulaKey.IsSet && formulaKey.Value == null)
                throw new ArgumentNullException(nameof(formulaKey), "Property is not nullable for class Sheet.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class Sheet.");

            // This catches the null stored by the explicit null branch of the selfApproved case.
            if (selfApproved.IsSet && selfApproved.Value == null)
                throw new ArgumentNullException(nameof(selfApproved), "Property is not nullable for class Sheet.");

            if (stages.IsSet && stages.Value == null)
                throw new ArgumentNullException(nameof(stages), "Property is not nullable for class Sheet.");

            // Arguments are positional and must follow the Sheet constructor's order. Required
            // fields are unwrapped to plain values, with a second .Value for the nullable value
            // types. Lock, breach and returned pass their possibly null values. The optional
            // fields from nodeId onward pass whole Options, so the Sheet keeps whether each one
            // was sent.
            return new Sheet(id.Value!, varRef.Value!, projectId.Value!, itemCode.Value!, itemDesc.Value!, unit.Value!.Value!, node.Value!, formula.Value!.Value!, status.Value!.Value!, measuredBy.Value!, measuredOn.Value!.Value!, lines.Value!, total.Value!, executedBefore.Value!, cumulative.Value!, effectiveQty.Value!, rate.Value!, amount.Value!, nodeId, varLock.Value!, breach.Value!, returned.Value!, archivedAt, allowed, beforeCommencement, endorsement, awaiting, duties, unitOver, formulaKey, unitLabel, selfApproved, stages);
        }

        /// <summary>
        /// The format to use to serialize MeasuredOn
        /// </summary>
        public string MeasuredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize BeforeCommencement
        /// </summary>
        public string BeforeCommencementFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Serializes a <see cref="Sheet" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Sheet sheet, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces and WriteProperties only the name/value pairs. Anyone
            // calling WriteProperties directly must already have an object open on the writer.
            writer.WriteStartObject();

            // If a check in WriteProperties throws, the start of the object has already been
            // written and the writer is left holding an unclosed object.
            WriteProperties(writer, sheet, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="Sheet" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Sheet sheet, JsonSerializerOptions jsonSerializerOptions)
        {

            // Every check runs before the first property is written, so a sheet that fails
            // validation adds no properties to the writer. Required string and list properties
            // must be non-null here.
            if (sheet.Id == null)
                throw new ArgumentNullException(nameof(sheet.Id), "Property is required for class Sheet.");

            if (sheet.Ref == null)
                throw new ArgumentNullException(nameof(sheet.Ref), "Property is required for class Sheet.");

            if (sheet.ProjectId == null)
                throw new ArgumentNullException(nameof(sheet.ProjectId), "Property is required for class Sheet.");

            if (sheet.ItemCode == null)
                throw new ArgumentNullException(nameof(sheet.ItemCode), "Property is required for class Sheet.");

            if (sheet.ItemDesc == null)
                throw new ArgumentNullException(nameof(sheet.ItemDesc), "Property is required for class Sheet.");

            if (sheet.Node == null)
                throw new ArgumentNullException(nameof(sheet.Node), "Property is required for class Sheet.");

            if (sheet.MeasuredBy == null)
                throw new ArgumentNullException(nameof(sheet.MeasuredBy), "Property is required for class Sheet.");

            if (sheet.Lines == null)
                throw new ArgumentNullException(nameof(sheet.Lines), "Property is required for class Sheet.");

            if (sheet.Total == null)
                throw new ArgumentNullException(nameof(sheet.Total), "Property is required for class Sheet.");

            if (sheet.ExecutedBefore == null)
                throw new ArgumentNullException(nameof(sheet.ExecutedBefore), "Property is required for class Sheet.");

            if (sheet.Cumulative == null)
                throw new ArgumentNullException(nameof(sheet.Cumulative), "Property is required for class Sheet.");

            if (sheet.EffectiveQty == null)
                throw new ArgumentNullException(nameof(sheet.EffectiveQty), "Property is required for class Sheet.");

            if (sheet.Rate == null)
                throw new ArgumentNullException(nameof(sheet.Rate), "Property is required for class Sheet.");

            if (sheet.Amount == null)
                throw new ArgumentNullException(nameof(sheet.Amount), "Property is required for class Sheet.");

            // Optional properties are checked only when their Option is set. A set Option with a
            // null value throws, while an unset one is fine and its property is simply left out.
            if (sheet.NodeIdOption.IsSet && sheet.NodeId == null)
                throw new ArgumentNullException(nameof(sheet.NodeId), "Property is required for class Sheet.");

            if (sheet.AllowedOption.IsSet && sheet.Allowed == null)
                throw new ArgumentNullException(nameof(sheet.Allowed), "Property is required for class Sheet.");

            if (sheet.EndorsementOption.IsSet && sheet.Endorsement == null)
                throw new ArgumentNullException(nameof(sheet.Endorsement), "Property is required for class Sheet.");

            if (sheet.AwaitingOption.IsSet && sheet.Awaiting == null)
                throw new ArgumentNullException(nameof(sheet.Awaiting), "Property is required for class Sheet.");

            if (sheet.DutiesOption.IsSet && sheet.Duties == null)
                throw new ArgumentNullException(nameof(sheet.Duties), "Property is required for class Sheet.");

            if (sheet.UnitOverOption.IsSet && sheet.UnitOver == null)
                throw new ArgumentNullException(nameof(sheet.UnitOver), "Property is required for class Sheet.");

            if (sheet.FormulaKeyOption.IsSet && sheet.FormulaKey == null)
                throw new ArgumentNullException(nameof(sheet.FormulaKey), "Property is required for class Sheet.");

            if (sheet.UnitLabelOption.IsSet && sheet.UnitLabel == null)
                throw new ArgumentNullException(nameof(sheet.UnitLabel), "Property is required for class Sheet.");

            if (sheet.StagesOption.IsSet && sheet.Stages == null)
                throw new ArgumentNullException(nameof(sheet.Stages), "Property is required for class Sheet.");

            // Properties are written in this fixed order whatever order Read accepted them in.
            // WriteString would emit JSON null for a null value, but the checks above exclude that
            // for these fields.
            writer.WriteString("id", sheet.Id);

            writer.WriteString("ref", sheet.Ref);

            writer.WriteString("projectId", sheet.ProjectId);

            writer.WriteString("itemCode", sheet.ItemCode);

            writer.WriteString("itemDesc", sheet.ItemDesc);


            // Unit, formula and status are turned into strings by their value converter classes
            // rather than through JsonSerializer, so the options passed in do not affect their
            // text.
            string unitRawValue = UnitValueConverter.ToJsonValue(sheet.Unit);
            writer.WriteString("unit", unitRawValue);


            writer.WriteString("node", sheet.Node);


            string formulaRawValue = FormulaKeyValueConverter.ToJsonValue(sheet.Formula);
            writer.WriteString("formula", formulaRawValue);


            string statusRawValue = SheetStatusValueConverter.ToJsonValue(sheet.Status);
            writer.WriteString("status", statusRawValue);

            writer.WriteString("measuredBy", sheet.MeasuredBy);

            // MeasuredOn is formatted with MeasuredOnFormat and the invariant culture, giving a
            // four-digit year, a two-digit month and a two-digit day joined by hyphens, whatever
            // the current culture is.
            writer.WriteString("measuredOn", sheet.MeasuredOn.ToString(MeasuredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The property name is written first, and the serializer then writes the list as its
            // value with the same options, so any converter registered for SheetLine applies.
            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, sheet.Lines, jsonSerializerOptions);
            writer.WriteString("total", sheet.Total);

            writer.WriteString("executedBefore", sheet.ExecutedBefore);

            writer.WriteString("cumulative", sheet.Cumulative);

            writer.WriteString("effectiveQty", sheet.EffectiveQty);

            writer.WriteString("rate", sheet.Rate);

            writer.WriteString("amount", sheet.Amount);

            // nodeId is left out when its Option is unset. When it is set, the check above has
            // already ensured it is not null.
            if (sheet.NodeIdOption.IsSet)
                writer.WriteString("nodeId", sheet.NodeId);

            // Unlike the optional properties, lock, breach and returned are always written. Each
            // is an object when it has a value and an explicit JSON null otherwise, which matches
            // Read requiring them present but accepting null.
            if (sheet.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, sheet.Lock, jsonSerializerOptions);
            }
            else
                writer.WriteNull("lock");
            if (sheet.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, sheet.Breach, jsonSerializerOptions);
            }
            else
                writer.WriteNull("breach");
            if (sheet.Returned != null)
            {
                writer.WritePropertyName("returned");
                JsonSerializer.Serialize(writer, sheet.Returned, jsonSerializerOptions);
            }
            else
                writer.WriteNull("returned");
            // ArchivedAtFormat writes seven fractional-second digits, and the K specifier appends
            // the offset. BeforeCommencement below uses the same date-only pattern as MeasuredOn.
            if (sheet.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", sheet.ArchivedAtOption.Value!.Value!.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (sheet.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, sheet.Allowed, jsonSerializerOptions);
            }
            if (sheet.BeforeCommencementOption.IsSet)
                writer.WriteString("beforeCommencement", sheet.BeforeCommencementOption.Value!.Value!.ToString(BeforeCommencementFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (sheet.EndorsementOption.IsSet)
            {
                writer.WritePropertyName("endorsement");
                JsonSerializer.Serialize(writer, sheet.Endorsement, jsonSerializerOptions);
            }
            if (sheet.AwaitingOption.IsSet)
                writer.WriteString("awaiting", sheet.Awaiting);

            if (sheet.DutiesOption.IsSet)
            {
                writer.WritePropertyName("duties");
                JsonSerializer.Serialize(writer, sheet.Duties, jsonSerializerOptions);
            }
            if (sheet.UnitOverOption.IsSet)
            {
                writer.WritePropertyName("unitOver");
                JsonSerializer.Serialize(writer, sheet.UnitOver, jsonSerializerOptions);
            }
            if (sheet.FormulaKeyOption.IsSet)
                writer.WriteString("formulaKey", sheet.FormulaKey);

            if (sheet.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", sheet.UnitLabel);

            // WriteBoolean emits a JSON true or false literal, which is the token Read expects
            // when it calls GetBoolean.
            if (sheet.SelfApprovedOption.IsSet)
                writer.WriteBoolean("selfApproved", sheet.SelfApprovedOption.Value!.Value!);

            // Stages is written last. When set, its list is serialized with the same options as
            // the lines.
            if (sheet.StagesOption.IsSet)
            {
                writer.WritePropertyName("stages");
                JsonSerializer.Serialize(writer, sheet.Stages, jsonSerializerOptions);
            }
        }
    }
}
