/*
 * Converts CostCategoryEdit to and from JSON with a hand-written token loop. Read starts at an
 * opening object or array token, stores each known direct property in an Option so that an absent
 * property and an explicit null stay distinct, and skips unknown ones. It then requires code,
 * label and inFeeBase to be present and non-null before calling the eleven-argument constructor.
 * Write wraps WriteProperties in object braces, and WriteProperties writes the three required
 * fields unconditionally and each optional field only when its Option reports IsSet.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostCategoryEdit" />
    /// </summary>
    public class CostCategoryEditJsonConverter : JsonConverter<CostCategoryEdit>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostCategoryEdit" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CostCategoryEdit Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The closing token of this value sits at this same depth, and its direct properties
            // sit one level deeper, so both checks in the loop below compare against this number.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only the start of an object or array is accepted; a bare string, number or null at
            // this position throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows whether an EndObject or an EndArray closes this value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as the default Option, which stands for an absent property; after
            // the loop, IsSet tells absent apart from a property sent as JSON null.
            Option<string?> code = default;
            Option<string?> label = default;
            Option<bool?> inFeeBase = default;
            Option<string?> id = default;
            Option<string?> parentId = default;
            Option<double?> feeBaseFactor = default;
            Option<bool?> payable = default;
            Option<bool?> ownerDirect = default;
            Option<bool?> noteRequired = default;
            Option<string?> materialKey = default;
            Option<int?> seq = default;

            // Values consumed by Deserialize or Skip leave the reader on their last token, so this
            // Read moves on to the next property name or to the closing token.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps nested names out: with the start token at depth 0, a
                // property at depth 1 matches, but a name inside a nested object at depth 2 is
                // ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which Deserialize and Skip
                    // both expect to be current.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "code":
                            // A JSON null here still produces a set Option that holds null; the
                            // not-null checks after the loop reject that for the required fields.
                            code = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "label":
                            label = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "inFeeBase":
                            inFeeBase = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "id":
                            id = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "parentId":
                            parentId = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "feeBaseFactor":
                            // The number is read with the caller's options, so any number-handling
                            // settings in those options apply here too.
                            feeBaseFactor = new Option<double?>(JsonSerializer.Deserialize<double?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "payable":
                            payable = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ownerDirect":
                            ownerDirect = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "noteRequired":
                            noteRequired = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "materialKey":
                            materialKey = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seq":
                            // A fractional or out-of-range number cannot become an int, and the
                            // serializer throws JsonException for it.
                            seq = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown properties are skipped together with any nested object or
                            // array, so they are dropped and do not come back out when the object
                            // is written again.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // The required checks run in the order code, label, inFeeBase, and they throw
            // ArgumentException or ArgumentNullException rather than JsonException. For example,
            // input with only "label" fails here and names code.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class CostCategoryEdit.", nameof(code));

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class CostCategoryEdit.");

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class CostCategoryEdit.", nameof(label));

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CostCategoryEdit.");

            // A missing inFeeBase fails here; an explicit "inFeeBase": null passes this check and
            // fails on the next one.
            if (!inFeeBase.IsSet)
                throw new ArgumentException("Property is required for class CostCategoryEdit.", nameof(inFeeBase));

            if (inFeeBase.IsSet && inFeeBase.Value == null)
                throw new ArgumentNullException(nameof(inFeeBase), "Property is not nullable for class CostCategoryEdit.");

            // Optional values pass through only when they were set. id, parentId and materialKey
            // change from Option<string?> to Option<string> with a null-forgiving operator, so an
            // explicit JSON null reaches the constructor as a set Option holding null. The checks
            // above ensure that inFeeBase.Value!.Value cannot throw.
            CostCategoryEdit result = new CostCategoryEdit(code.Value!, label.Value!, inFeeBase.Value!.Value, id.IsSet ? new Option<string>(id.Value!) : default, parentId.IsSet ? new Option<string>(parentId.Value!) : default, feeBaseFactor.IsSet ? new Option<double?>(feeBaseFactor.Value!) : default, payable.IsSet ? new Option<bool?>(payable.Value!) : default, ownerDirect.IsSet ? new Option<bool?>(ownerDirect.Value!) : default, noteRequired.IsSet ? new Option<bool?>(noteRequired.Value!) : default, materialKey.IsSet ? new Option<string>(materialKey.Value!) : default, seq.IsSet ? new Option<int?>(seq.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="CostCategoryEdit" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costCategoryEdit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostCategoryEdit costCategoryEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here and not in WriteProperties, so that WriteProperties can
            // add these members to an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, costCategoryEdit, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostCategoryEdit" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costCategoryEdit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostCategoryEdit costCategoryEdit, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required members are written without any presence check, in the order code,
            // label, inFeeBase.
            writer.WritePropertyName("code");
            JsonSerializer.Serialize(writer, costCategoryEdit.Code, jsonSerializerOptions);
            writer.WritePropertyName("label");
            JsonSerializer.Serialize(writer, costCategoryEdit.Label, jsonSerializerOptions);
            writer.WritePropertyName("inFeeBase");
            JsonSerializer.Serialize(writer, costCategoryEdit.InFeeBase, jsonSerializerOptions);
            // Each optional member is written only when its Option is set, so an absent property
            // stays absent when written back out. Whatever the matching property returns,
            // including null, is then serialized with the caller's options.
            if (costCategoryEdit.IdOption.IsSet)
            {
                writer.WritePropertyName("id");
                JsonSerializer.Serialize(writer, costCategoryEdit.Id, jsonSerializerOptions);
            }
            if (costCategoryEdit.ParentIdOption.IsSet)
            {
                writer.WritePropertyName("parentId");
                JsonSerializer.Serialize(writer, costCategoryEdit.ParentId, jsonSerializerOptions);
            }
            if (costCategoryEdit.FeeBaseFactorOption.IsSet)
            {
                writer.WritePropertyName("feeBaseFactor");
                JsonSerializer.Serialize(writer, costCategoryEdit.FeeBaseFactor, jsonSerializerOptions);
            }
            if (costCategoryEdit.PayableOption.IsSet)
            {
                writer.WritePropertyName("payable");
                JsonSerializer.Serialize(writer, costCategoryEdit.Payable, jsonSerializerOptions);
            }
            if (costCategoryEdit.OwnerDirectOption.IsSet)
            {
                writer.WritePropertyName("ownerDirect");
                JsonSerializer.Serialize(writer, costCategoryEdit.OwnerDirect, jsonSerializerOptions);
            }
            if (costCategoryEdit.NoteRequiredOption.IsSet)
            {
                writer.WritePropertyName("noteRequired");
                JsonSerializer.Serialize(writer, costCategoryEdit.NoteRequired, jsonSerializerOptions);
            }
            if (costCategoryEdit.MaterialKeyOption.IsSet)
            {
                writer.WritePropertyName("materialKey");
                JsonSerializer.Serialize(writer, costCategoryEdit.MaterialKey, jsonSerializerOptions);
            }
            // seq is the last member; the order of these blocks fixes the property order in the
            // output.
            if (costCategoryEdit.SeqOption.IsSet)
            {
                writer.WritePropertyName("seq");
                JsonSerializer.Serialize(writer, costCategoryEdit.Seq, jsonSerializerOptions);
            }
        }
    }
}
