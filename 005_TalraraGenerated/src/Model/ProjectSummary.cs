/*
 * Turns a project summary JSON object into a ProjectSummary and back. Read walks the tokens of one
 * object and stores each recognised property in an Option local, so a missing key can be told
 * apart from a key present with null. It then enforces the ten required keys and rejects nulls
 * before calling the constructor. Write opens an object and delegates to WriteProperties, which
 * always emits the required properties and emits optional ones only when their Option on the model
 * is set. The three date format properties set how AsOf, ArchivedAt and ClosedAt are written; Read
 * does not use them.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts to and from the JSON value
    /// </summary>
    public class ProjectSummaryJsonConverter : JsonConverter<ProjectSummary>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";


        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";


        /// <summary>
        /// The format to use to serialize ClosedAt
        /// </summary>
        public string ClosedAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        
        /// <summary>
        /// Returns the ProjectSummary from Json
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ProjectSummary Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own property names sit exactly one level
            // deeper, and its closing token comes back to this depth, which is how the loop below
            // tells its own keys from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the opening token of the value; any other token,
            // such as a string or number, is rejected before any state is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only on the matching kind of closing token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default, which the required checks below read as absent.
            // Assigning one in the switch marks it set even when the JSON value is null, and a
            // repeated key simply overwrites the earlier value.
            Option<string> id = default;
            Option<string> name = default;
            Option<string> contractNo = default;
            Option<ProjectShape?> shape = default;
            Option<string> kind = default;
            Option<ProjectStatus?> status = default;
            Option<string> contractValue = default;
            Option<string> role = default;
            Option<int?> attention = default;
            Option<DateTimeOffset?> asOf = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed> allowed = default;
            Option<string> boqValue = default;
            Option<string> valueGap = default;
            Option<string> contractBasis = default;
            Option<string> costPlusBudget = default;
            Option<double?> feePct = default;
            Option<DateTimeOffset?> closedAt = default;
            Option<string> closedReason = default;
            Option<string> closedText = default;

            // Each Read advances one token. Values handled by JsonSerializer.Deserialize leave the
            // reader on their last token, so the next Read moves past the whole value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Worked example: reading starts at depth 0, so top-level keys are at depth 1 and
                // are handled. An unknown key whose value is an object has inner keys at depth 2,
                // which fail this test and are stepped over token by token, and that object's end
                // at depth 1 does not end the loop.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key onto its value so each case below reads the value token
                    // directly.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null token, so a null id is stored
                            // as a set Option holding null and is caught by the null checks later.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "contractNo":
                            contractNo = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "shape":
                            // Goes through the serializer with the caller's options, so whatever
                            // converter those options register for ProjectShape decides which JSON
                            // values are accepted.
                            shape = new Option<ProjectShape?>(JsonSerializer.Deserialize<ProjectShape?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            status = new Option<ProjectStatus?>(JsonSerializer.Deserialize<ProjectStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "contractValue":
                            contractValue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "role":
                            role = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "attention":
                            // A JSON null becomes a set Option holding null rather than a missing
                            // one. GetInt32 throws for a number that does not fit an int, such as
                            // 3000000000 or 1.5.
                            attention = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "asOf":
                            // Deserialized as a non-nullable DateTimeOffset and then widened, so a
                            // successfully read value is never null here.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            // The nested object is consumed whole by the serializer, which leaves
                            // the reader on its closing brace.
                            allowed = new Option<Allowed>(JsonSerializer.Deserialize<Allowed>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "boqValue":
                            boqValue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "valueGap":
                            valueGap = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "contractBasis":
                            contractBasis = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "costPlusBudget":
                            costPlusBudget = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "feePct":
                            // Same null handling as attention; any JSON number in double range is
                            // accepted, for example 12.5.
                            feePct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "closedAt":
                            closedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "closedReason":
                            closedReason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "closedText":
                            closedText = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored without error, and their value tokens are
                        // skipped by the following loop iterations.
                        default:
                            break;
                    }
                }
            }

            // The first ten properties must be present. An absent one raises ArgumentException
            // naming the local, for example asOf when that key never appeared.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(name));

            if (!contractNo.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(contractNo));

            if (!shape.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(shape));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(kind));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(status));

            if (!contractValue.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(contractValue));

            if (!role.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(role));

            if (!attention.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(attention));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class ProjectSummary.", nameof(asOf));

            // Presence alone is not enough: each property found, required or optional, must also
            // be non-null, so an explicit null raises ArgumentNullException instead.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class ProjectSummary.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ProjectSummary.");

            if (contractNo.IsSet && contractNo.Value == null)
                throw new ArgumentNullException(nameof(contractNo), "Property is not nullable for class ProjectSummary.");

            if (shape.IsSet && shape.Value == null)
                throw new ArgumentNullException(nameof(shape), "Property is not nullable for class ProjectSummary.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ProjectSummary.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class ProjectSummary.");

            if (contractValue.IsSet && contractValue.Value == null)
                throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class ProjectSummary.");

            if (role.IsSet && role.Value == null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class ProjectSummary.");

            if (attention.IsSet && attention.Value == null)
                throw new ArgumentNullException(nameof(attention), "Property is not nullable for class ProjectSummary.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class ProjectSummary.");

            // Optional properties fail here only if the key was present with a null value; an
            // absent key leaves the Option unset and passes.
            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class ProjectSummary.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class ProjectSummary.");

            if (boqValue.IsSet && boqValue.Value == null)
                throw new ArgumentNullException(nameof(boqValue), "Property is not nullable for class ProjectSummary.");

            if (valueGap.IsSet && valueGap.Value == null)
                throw new ArgumentNullException(nameof(valueGap), "Property is not nullable for class ProjectSummary.");

            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new ArgumentNullException(nameof(contractBasis), "Property is not nullable for class ProjectSummary.");

            if (costPlusBudget.IsSet && costPlusBudget.Value == null)
                throw new ArgumentNullException(nameof(costPlusBudget), "Property is not nullable for class ProjectSummary.");

            if (feePct.IsSet && feePct.Value == null)
                throw new ArgumentNullException(nameof(feePct), "Property is not nullable for class ProjectSummary.");

            if (closedAt.IsSet && closedAt.Value == null)
                throw new ArgumentNullException(nameof(closedAt), "Property is not nullable for class ProjectSummary.");

            if (closedReason.IsSet && closedReason.Value == null)
                throw new ArgumentNullException(nameof(closedReason), "Property is not nullable for class ProjectSummary.");

            if (closedText.IsSet && closedText.Value == null)
                throw new ArgumentNullException(nameof(closedText), "Property is not nullable for class ProjectSummary.");

            // Required values are unwrapped to plain types; the double Value unwraps the Option
            // and then the nullable. The ten optional ones are passed as Option wrappers so the
            // model keeps whether each key was present, which WriteProperties relies on.
            return new ProjectSummary(id.Value, name.Value, contractNo.Value, shape.Value!.Value, kind.Value, status.Value!.Value, contractValue.Value, role.Value, attention.Value!.Value, asOf.Value!.Value, archivedAt, allowed, boqValue, valueGap, contractBasis, costPlusBudget, feePct, closedAt, closedReason, closedText);
        }

        /// <summary>
        /// Serializes a ProjectSummary
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectSummary"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProjectSummary projectSummary, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the object braces, while WriteProperties writes only the key-value pairs
            // between them.
            writer.WriteStartObject();

            WriteProperties(writer, projectSummary, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ProjectSummary
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectSummary"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProjectSummary projectSummary, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any property is written. The six required strings must be
            // non-null; Shape, Status, Attention and AsOf are written from values that are not
            // checked here.
            if (projectSummary.Id == null)
                throw new ArgumentNullException(nameof(projectSummary.Id), "Property is required for class ProjectSummary.");

            if (projectSummary.Name == null)
                throw new ArgumentNullException(nameof(projectSummary.Name), "Property is required for class ProjectSummary.");

            if (projectSummary.ContractNo == null)
                throw new ArgumentNullException(nameof(projectSummary.ContractNo), "Property is required for class ProjectSummary.");

            if (projectSummary.Kind == null)
                throw new ArgumentNullException(nameof(projectSummary.Kind), "Property is required for class ProjectSummary.");

            if (projectSummary.ContractValue == null)
                throw new ArgumentNullException(nameof(projectSummary.ContractValue), "Property is required for class ProjectSummary.");

            if (projectSummary.Role == null)
                throw new ArgumentNullException(nameof(projectSummary.Role), "Property is required for class ProjectSummary.");

            // Optional reference properties are checked only when their Option is set, so an unset
            // property may hold null without error.
            if (projectSummary.AllowedOption.IsSet && projectSummary.Allowed == null)
                throw new ArgumentNullException(nameof(projectSummary.Allowed), "Property is required for class ProjectSummary.");

            if (projectSummary.BoqValueOption.IsSet && projectSummary.BoqValue == null)
                throw new ArgumentNullException(nameof(projectSummary.BoqValue), "Property is required for class ProjectSummary.");

            if (projectSummary.ValueGapOption.IsSet && projectSummary.ValueGap == null)
                throw new ArgumentNullException(nameof(projectSummary.ValueGap), "Property is required for class ProjectSummary.");

            if (projectSummary.ContractBasisOption.IsSet && projectSummary.ContractBasis == null)
                throw new ArgumentNullException(nameof(projectSummary.ContractBasis), "Property is required for class ProjectSummary.");

            if (projectSummary.CostPlusBudgetOption.IsSet && projectSummary.CostPlusBudget == null)
                throw new ArgumentNullException(nameof(projectSummary.CostPlusBudget), "Property is required for class ProjectSummary.");

            if (projectSummary.ClosedReasonOption.IsSet && projectSummary.ClosedReason == null)
                throw new ArgumentNullException(nameof(projectSummary.ClosedReason), "Property is required for class ProjectSummary.");

            if (projectSummary.ClosedTextOption.IsSet && projectSummary.ClosedText == null)
                throw new ArgumentNullException(nameof(projectSummary.ClosedText), "Property is required for class ProjectSummary.");

            // Properties are written in a fixed order, and the ten required ones are always
            // present in the output.
            writer.WriteString("id", projectSummary.Id);

            writer.WriteString("name", projectSummary.Name);

            writer.WriteString("contractNo", projectSummary.ContractNo);

            // Shape and Status are written as the strings their value converters produce, not
            // through the serializer options.
            var shapeRawValue = ProjectShapeValueConverter.ToJsonValue(projectSummary.Shape);
            writer.WriteString("shape", shapeRawValue);

            writer.WriteString("kind", projectSummary.Kind);

            var statusRawValue = ProjectStatusValueConverter.ToJsonValue(projectSummary.Status);
            writer.WriteString("status", statusRawValue);

            writer.WriteString("contractValue", projectSummary.ContractValue);

            writer.WriteString("role", projectSummary.Role);

            // Written as a JSON number, matching the GetInt32 read in Read.
            writer.WriteNumber("attention", projectSummary.Attention);

            // Invariant culture keeps the separators fixed whatever the thread culture is. The
            // format gives date, T, time with seven fractional second digits and then the offset,
            // so a time of 14:05:09.5 at offset +02:00 ends in 14:05:09.5000000+02:00.
            writer.WriteString("asOf", projectSummary.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Unset optional properties are left out entirely rather than written as null, so a
            // round trip through Read restores them as unset.
            if (projectSummary.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", projectSummary.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The nested object is written by the serializer with the same options, so its
            // registered converter controls the inner layout.
            if (projectSummary.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, projectSummary.Allowed, jsonSerializerOptions);
            }

            if (projectSummary.BoqValueOption.IsSet)
                writer.WriteString("boqValue", projectSummary.BoqValue);

            if (projectSummary.ValueGapOption.IsSet)
                writer.WriteString("valueGap", projectSummary.ValueGap);

            if (projectSummary.ContractBasisOption.IsSet)
                writer.WriteString("contractBasis", projectSummary.ContractBasis);

            if (projectSummary.CostPlusBudgetOption.IsSet)
                writer.WriteString("costPlusBudget", projectSummary.CostPlusBudget);

            // Written as a JSON number, matching GetDouble in Read.
            if (projectSummary.FeePctOption.IsSet)
                writer.WriteNumber("feePct", projectSummary.FeePctOption.Value!.Value);

            // Uses ClosedAtFormat, so changing that property changes only this field's text.
            if (projectSummary.ClosedAtOption.IsSet)
                writer.WriteString("closedAt", projectSummary.ClosedAtOption.Value!.Value.ToString(ClosedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (projectSummary.ClosedReasonOption.IsSet)
                writer.WriteString("closedReason", projectSummary.ClosedReason);

            if (projectSummary.ClosedTextOption.IsSet)
                writer.WriteString("closedText", projectSummary.ClosedText);
        }
    }
}
