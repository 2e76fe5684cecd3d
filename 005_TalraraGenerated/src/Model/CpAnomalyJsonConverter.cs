/*
 * Turns JSON objects into CpAnomaly instances and back with System.Text.Json. Read walks the
 * tokens of one value and stores each known top-level key in its own Option. It then checks that
 * every one of the 19 keys was present and that id, kind, severity, text, photos, detectedAt and
 * note are not null, and only then calls the constructor. Write opens an object and hands off to
 * WriteProperties, which emits all 19 keys and writes null for empty optional ones, so its output
 * carries every key Read demands. Enum members go through their value converters, and the two
 * timestamps use the format properties above.
 */
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpAnomaly" />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OpenApiGenerator", "1.0")]
    public class CpAnomalyJsonConverter : global::System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.CpAnomaly>
    {
        /// <summary>
        /// The format to use to serialize DetectedAt
        /// </summary>
        public string DetectedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize ResolvedAt
        /// </summary>
        public string ResolvedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="global::Talrara.Generated.Model.CpAnomaly" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        /// <exception cref="global::System.NotSupportedException"></exception>
        public override global::Talrara.Generated.Model.CpAnomaly Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop ends only at the closing token at this same
            // depth, and only property names exactly one level deeper are read, so keys inside
            // nested values are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value; any other token fails at once with a
            // JsonException.
            if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            {
                throw new global::System.Text.Json.JsonException();
            }

            // Remembered so the loop knows which kind of closing token ends this value.
            global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset and a case below sets it even when the JSON value is null.
            // The checks after the loop test IsSet for presence first and Value for null second,
            // which is how a missing key is told apart from a key holding null.
            global::Talrara.Generated.Client.Option<string?> idOption = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CpAnomalyKind?> kindOption = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CpSeverity?> severityOption = default;
            global::Talrara.Generated.Client.Option<string?> textOption = default;
            global::Talrara.Generated.Client.Option<System.Collections.Generic.List<string>?> photosOption = default;
            global::Talrara.Generated.Client.Option<System.DateTimeOffset?> detectedAtOption = default;
            global::Talrara.Generated.Client.Option<string?> noteOption = default;
            global::Talrara.Generated.Client.Option<string?> lineIdOption = default;
            global::Talrara.Generated.Client.Option<int?> lineNoOption = default;
            global::Talrara.Generated.Client.Option<string?> relatedLineIdOption = default;
            global::Talrara.Generated.Client.Option<int?> relatedLineNoOption = default;
            global::Talrara.Generated.Client.Option<string?> referencePriceOption = default;
            global::Talrara.Generated.Client.Option<string?> referenceSourceOption = default;
            global::Talrara.Generated.Client.Option<string?> unitPriceOption = default;
            global::Talrara.Generated.Client.Option<double?> overRatioOption = default;
            global::Talrara.Generated.Client.Option<string?> materialKeyOption = default;
            global::Talrara.Generated.Client.Option<double?> varianceRatioOption = default;
            global::Talrara.Generated.Client.Option<System.DateTimeOffset?> resolvedAtOption = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.CpAnomalyResolution?> resolutionOption = default;

            // Each pass advances one token. Values that a case reads through the serializer are
            // consumed whole, so the next pass starts after them.
            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace of the object this call began with. A closing brace
                // of a nested object has a greater depth and does not match.
                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Array input ends at its matching bracket. Objects inside the array sit deeper,
                // so their keys never pass the test below: input such as [{"id":"a"}] leaves every
                // Option unset and fails on id after the loop.
                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Property names in child objects sit at greater depths and fail this test.
                if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token, which each case below reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // GetString gives null for a JSON null and throws
                        // InvalidOperationException for numbers or other non-string tokens. A null
                        // for a non-nullable key is rejected after the loop.
                        case "id":
                            idOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Enum keys are deserialized with the caller's options, so the converter
                        // those options supply for the nullable enum decides how the string maps.
                        case "kind":
                            kindOption = new Client.Option<global::Talrara.Generated.Model.CpAnomalyKind?>(global::System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.CpAnomalyKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "severity":
                            severityOption = new Client.Option<global::Talrara.Generated.Model.CpSeverity?>(global::System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.CpSeverity?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            textOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // The list goes through the serializer as a whole; a JSON null yields a
                        // null list, which the photos check after the loop rejects.
                        case "photos":
                            photosOption = new Client.Option<System.Collections.Generic.List<string>?>(global::System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Read as a non-nullable DateTimeOffset, so a JSON null fails inside the
                        // serializer rather than at the null check further down.
                        case "detectedAt":
                            detectedAtOption = new Client.Option<System.DateTimeOffset?>(global::System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "note":
                            noteOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lineId":
                            lineIdOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // A JSON null maps to null. Otherwise GetInt32 accepts only a whole number
                        // within Int32 range, so 3.5 or a quoted "3" throws.
                        case "lineNo":
                            lineNoOption = new Client.Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "relatedLineId":
                            relatedLineIdOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "relatedLineNo":
                            relatedLineNoOption = new Client.Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Prices are expected as JSON strings, not numbers. The model's decimal
                        // pattern is not checked here, so any string is kept as given.
                        case "referencePrice":
                            referencePriceOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "referenceSource":
                            referenceSourceOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitPrice":
                            unitPriceOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Ratios accept any JSON number, with null mapping to null.
                        case "overRatio":
                            overRatioOption = new Client.Option<double?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "materialKey":
                            materialKeyOption = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "varianceRatio":
                            varianceRatioOption = new Client.Option<double?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        // Unlike detectedAt, this is read as a nullable DateTimeOffset, so a JSON
                        // null is stored as a set Option holding null.
                        case "resolvedAt":
                            resolvedAtOption = new Client.Option<System.DateTimeOffset?>(global::System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "resolution":
                            resolutionOption = new Client.Option<global::Talrara.Generated.Model.CpAnomalyResolution?>(global::System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.CpAnomalyResolution?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored. If their value is an object or array, its
                        // inner tokens lie deeper than the test above allows and the loop passes
                        // over them.
                        default:
                            break;
                    }
                }
            }

            // Every key must be present, the nullable ones included. For example, a body holding
            // only id, kind, severity, text, photos, detectedAt and note passes these first seven
            // checks and then throws at lineId. The checks run in this order, so the first absent
            // key in it is the one reported.
            if (!idOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "id");

            if (!kindOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "kind");

            if (!severityOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "severity");

            if (!textOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "text");

            if (!photosOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "photos");

            if (!detectedAtOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "detectedAt");

            if (!noteOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "note");

            if (!lineIdOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "lineId");

            if (!lineNoOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "lineNo");

            if (!relatedLineIdOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "relatedLineId");

            if (!relatedLineNoOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "relatedLineNo");

            if (!referencePriceOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "referencePrice");

            if (!referenceSourceOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "referenceSource");

            if (!unitPriceOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "unitPrice");

            if (!overRatioOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "overRatio");

            if (!materialKeyOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "materialKey");

            if (!varianceRatioOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "varianceRatio");

            if (!resolvedAtOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "resolvedAt");

            if (!resolutionOption.IsSet)
                throw new System.ArgumentException("Property is required for class CpAnomaly.", "resolution");

            // Presence is settled; now the keys whose model properties are non-nullable must not
            // hold null. The other twelve keys may carry null and go straight to the constructor.
            if (idOption.IsSet && idOption.Value == null)
                throw new System.ArgumentNullException("id", "Property is not nullable for class CpAnomaly.");

            // kind and severity are read as nullable enums, so a null here means the JSON held
            // null for the key.
            if (kindOption.IsSet)
                if (kindOption.Value == null)
                    throw new System.ArgumentNullException("kind", "Property is not nullable for class CpAnomaly.");

            if (severityOption.IsSet)
                if (severityOption.Value == null)
                    throw new System.ArgumentNullException("severity", "Property is not nullable for class CpAnomaly.");

            if (textOption.IsSet && textOption.Value == null)
                throw new System.ArgumentNullException("text", "Property is not nullable for class CpAnomaly.");

            if (photosOption.IsSet && photosOption.Value == null)
                throw new System.ArgumentNullException("photos", "Property is not nullable for class CpAnomaly.");

            if (detectedAtOption.IsSet)
                if (detectedAtOption.Value == null)
                    throw new System.ArgumentNullException("detectedAt", "Property is not nullable for class CpAnomaly.");

            if (noteOption.IsSet && noteOption.Value == null)
                throw new System.ArgumentNullException("note", "Property is not nullable for class CpAnomaly.");

            // The null-forgiving unwraps rest on the checks above. The twelve optional values pass
            // through exactly as read, null or not.
            return new CpAnomaly(idOption.Value!, kindOption.Value!.Value!, severityOption.Value!.Value!, textOption.Value!, photosOption.Value!, detectedAtOption.Value!.Value!, noteOption.Value!, lineIdOption.Value, lineNoOption.Value, relatedLineIdOption.Value, relatedLineNoOption.Value, referencePriceOption.Value, referenceSourceOption.Value, unitPriceOption.Value, overRatioOption.Value, materialKeyOption.Value, varianceRatioOption.Value, resolvedAtOption.Value, resolutionOption.Value);
        }

        /// <summary>
        /// Serializes a <see cref="global::Talrara.Generated.Model.CpAnomaly" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAnomaly"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CpAnomaly cpAnomaly, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Write always produces a complete object. WriteProperties writes only the members, so
            // a caller using it directly must already have an object open.
            writer.WriteStartObject();

            WriteProperties(writer, cpAnomaly, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="global::Talrara.Generated.Model.CpAnomaly" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAnomaly"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CpAnomaly cpAnomaly, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference-type required members are checked before any property is written, so a
            // null here throws with nothing yet emitted by this method. Value-type members such as
            // DetectedAt need no check.
            if (cpAnomaly.Id == null)
                throw new System.ArgumentNullException(nameof(cpAnomaly.Id), "Property is required for class CpAnomaly.");

            if (cpAnomaly.Text == null)
                throw new System.ArgumentNullException(nameof(cpAnomaly.Text), "Property is required for class CpAnomaly.");

            if (cpAnomaly.Photos == null)
                throw new System.ArgumentNullException(nameof(cpAnomaly.Photos), "Property is required for class CpAnomaly.");

            if (cpAnomaly.Note == null)
                throw new System.ArgumentNullException(nameof(cpAnomaly.Note), "Property is required for class CpAnomaly.");

            writer.WriteString("id", cpAnomaly.Id);

            // ToJsonValue throws NotImplementedException for any number outside the five named
            // members. For example, a Kind holding 0, such as default(CpAnomalyKind), fails here
            // because the members start at 1.
            var kindRawValue = global::Talrara.Generated.Model.CpAnomalyKindValueConverter.ToJsonValue(cpAnomaly.Kind);
            writer.WriteString("kind", kindRawValue);
            // Severity goes through its own value converter in the same way.
            var severityRawValue = global::Talrara.Generated.Model.CpSeverityValueConverter.ToJsonValue(cpAnomaly.Severity);
            writer.WriteString("severity", severityRawValue);
            writer.WriteString("text", cpAnomaly.Text);

            // Photos are written through the serializer with the caller's options, so those
            // settings shape the array.
            writer.WritePropertyName("photos");
            global::System.Text.Json.JsonSerializer.Serialize(writer, cpAnomaly.Photos, jsonSerializerOptions);
            // Invariant culture and a fixed seven-digit fraction keep the text independent of the
            // machine's locale. K appends the offset, such as +02:00.
            writer.WriteString("detectedAt", cpAnomaly.DetectedAt.ToString(DetectedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("note", cpAnomaly.Note);

            // Each optional member is written even when empty, as an explicit null, so the output
            // always carries the key that Read requires.
            if (cpAnomaly.LineId != null)
                writer.WriteString("lineId", cpAnomaly.LineId);
            else
                writer.WriteNull("lineId");

            if (cpAnomaly.LineNo != null)
                writer.WriteNumber("lineNo", cpAnomaly.LineNo.Value);
            else
                writer.WriteNull("lineNo");

            if (cpAnomaly.RelatedLineId != null)
                writer.WriteString("relatedLineId", cpAnomaly.RelatedLineId);
            else
                writer.WriteNull("relatedLineId");

            if (cpAnomaly.RelatedLineNo != null)
                writer.WriteNumber("relatedLineNo", cpAnomaly.RelatedLineNo.Value);
            else
                writer.WriteNull("relatedLineNo");

            if (cpAnomaly.ReferencePrice != null)
                writer.WriteString("referencePrice", cpAnomaly.ReferencePrice);
            else
                writer.WriteNull("referencePrice");

            if (cpAnomaly.ReferenceSource != null)
                writer.WriteString("referenceSource", cpAnomaly.ReferenceSource);
            else
                writer.WriteNull("referenceSource");

            if (cpAnomaly.UnitPrice != null)
                writer.WriteString("unitPrice", cpAnomaly.UnitPrice);
            else
                writer.WriteNull("unitPrice");

            // Ratios are written as JSON numbers, the same form Read takes them in.
            if (cpAnomaly.OverRatio != null)
                writer.WriteNumber("overRatio", cpAnomaly.OverRatio.Value);
            else
                writer.WriteNull("overRatio");

            if (cpAnomaly.MaterialKey != null)
                writer.WriteString("materialKey", cpAnomaly.MaterialKey);
            else
                writer.WriteNull("materialKey");

            if (cpAnomaly.VarianceRatio != null)
                writer.WriteNumber("varianceRatio", cpAnomaly.VarianceRatio.Value);
            else
                writer.WriteNull("varianceRatio");

            // Uses ResolvedAtFormat, which starts with the same pattern as DetectedAtFormat.
            if (cpAnomaly.ResolvedAt != null)
                writer.WriteString("resolvedAt", cpAnomaly.ResolvedAt.Value.ToString(ResolvedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("resolvedAt");

            if (cpAnomaly.Resolution == null)
                writer.WriteNull("resolution");
            else
            {
                // The converter's raw value is itself checked for null, and a null result is
                // written as JSON null too.
                var resolutionRawValue = global::Talrara.Generated.Model.CpAnomalyResolutionValueConverter.ToJsonValue(cpAnomaly.Resolution.Value);
                if (resolutionRawValue != null)
                    writer.WriteString("resolution", resolutionRawValue);
                else
                    writer.WriteNull("resolution");
            }

        }
    }
}
