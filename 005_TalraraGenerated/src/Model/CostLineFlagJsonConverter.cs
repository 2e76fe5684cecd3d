/*
 * Converts a CostLineFlag to and from JSON with System.Text.Json. Read walks the tokens of one
 * object or array at the depth where it started and fills one Option per known property. It then
 * checks that all nine keys were present and that the first four are non-null before calling the
 * CostLineFlag constructor. Write opens an object, delegates to WriteProperties and closes it.
 * WriteProperties emits all nine keys, writing explicit JSON null for the five optional ones when
 * they are null.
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
    /// A Json converter for type <see cref="CostLineFlag" />
    /// </summary>
    public class CostLineFlagJsonConverter : JsonConverter<CostLineFlag>
    {
        /// <summary>
        /// Returns a CostLineFlag from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CostLineFlag Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the matching end token at this same
            // depth and reads only property names exactly one level deeper, so names inside nested
            // values are never matched.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Reading must begin on an object or array token; a bare string, number or null fails
            // here with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startToken = utf8JsonReader.TokenType;

            // Each Option stays at its default until its key is read; the checks after the loop
            // use IsSet to tell a missing key from one sent as null.
            Client.Option<string?> anomalyId = default;
            Client.Option<CpAnomalyKind?> kind = default;
            Client.Option<CpSeverity?> severity = default;
            Client.Option<string?> text = default;
            Client.Option<string?> relatedLineId = default;
            Client.Option<int?> relatedLineNo = default;
            Client.Option<string?> referencePrice = default;
            Client.Option<string?> referenceSource = default;
            Client.Option<double?> overRatio = default;

            while (utf8JsonReader.Read())
            {
                if (startToken == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startToken == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name onto its value token before the switch reads
                    // it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "anomalyId":
                            // GetString returns null for a JSON null token, so a null anomalyId is
                            // rejected later by the nullability check. A non-string token throws
                            // InvalidOperationException here.
                            anomalyId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":
                            // Enum values go through JsonSerializer with the caller's options, so
                            // whichever converter those options supply for CpAnomalyKind decides
                            // which text is accepted.
                            kind = new Client.Option<CpAnomalyKind?>(JsonSerializer.Deserialize<CpAnomalyKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "severity":
                            severity = new Client.Option<CpSeverity?>(JsonSerializer.Deserialize<CpSeverity?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "relatedLineId":
                            relatedLineId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "relatedLineNo":
                            // A JSON null becomes an explicitly set null, distinct from an absent
                            // key; a non-number or a value outside the Int32 range throws.
                            relatedLineNo = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "referencePrice":
                            referencePrice = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "referenceSource":
                            referenceSource = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "overRatio":
                            overRatio = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        // Unknown names are ignored. If their value is an object or array, the
                        // loop keeps reading through it, and the depth test skips its inner names.
                        default:
                            break;
                    }
                }
            }

            // All nine keys must be present, even the nullable ones. For example, an object with
            // only anomalyId, kind, severity and text fails here for relatedLineId with
            // ArgumentException rather than JsonException.
            if (!anomalyId.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(anomalyId));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(kind));

            if (!severity.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(severity));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(text));

            if (!relatedLineId.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(relatedLineId));

            if (!relatedLineNo.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(relatedLineNo));

            if (!referencePrice.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(referencePrice));

            if (!referenceSource.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(referenceSource));

            if (!overRatio.IsSet)
                throw new ArgumentException("Property is required for class CostLineFlag.", nameof(overRatio));

            // Only these four must be non-null; the remaining five may arrive as JSON null and are
            // passed on as null.
            if (anomalyId.IsSet && anomalyId.Value == null)
                throw new ArgumentNullException(nameof(anomalyId), "Property is not nullable for class CostLineFlag.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CostLineFlag.");

            if (severity.IsSet && severity.Value == null)
                throw new ArgumentNullException(nameof(severity), "Property is not nullable for class CostLineFlag.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class CostLineFlag.");

            // The ! and .Value unwraps are valid only because the checks above have already
            // rejected unset or null values for these four.
            return new CostLineFlag(anomalyId.Value!, kind.Value!.Value, severity.Value!.Value, text.Value!, relatedLineId.Value, relatedLineNo.Value, referencePrice.Value, referenceSource.Value, overRatio.Value);
        }

        /// <summary>
        /// Serializes a CostLineFlag
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineFlag"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostLineFlag costLineFlag, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the name/value pairs, so the object start and end must
            // come from here.
            WriteProperties(writer, costLineFlag, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of CostLineFlag
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineFlag"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostLineFlag costLineFlag, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null here throws before any property is written, though the object start from
            // Write is already on the writer.
            if (costLineFlag.AnomalyId == null)
                throw new ArgumentNullException(nameof(costLineFlag.AnomalyId), "Property is required for class CostLineFlag.");

            if (costLineFlag.Text == null)
                throw new ArgumentNullException(nameof(costLineFlag.Text), "Property is required for class CostLineFlag.");

            writer.WriteString("anomalyId", costLineFlag.AnomalyId);

            // Enums are written as strings through their value converters rather than through
            // jsonSerializerOptions, so the options passed in do not affect these values.
            var kindRawValue = CpAnomalyKindValueConverter.ToJsonValue(costLineFlag.Kind);
            writer.WriteString("kind", kindRawValue);

            var severityRawValue = CpSeverityValueConverter.ToJsonValue(costLineFlag.Severity);
            writer.WriteString("severity", severityRawValue);

            writer.WriteString("text", costLineFlag.Text);

            // Null optional values are written as explicit nulls instead of being left out, which
            // keeps every key present for Read's presence checks.
            if (costLineFlag.RelatedLineId != null)
                writer.WriteString("relatedLineId", costLineFlag.RelatedLineId);
            else
                writer.WriteNull("relatedLineId");

            // The cast unwraps the int? once the null test has passed.
            if (costLineFlag.RelatedLineNo != null)
                writer.WriteNumber("relatedLineNo", (int)costLineFlag.RelatedLineNo);
            else
                writer.WriteNull("relatedLineNo");

            if (costLineFlag.ReferencePrice != null)
                writer.WriteString("referencePrice", costLineFlag.ReferencePrice);
            else
                writer.WriteNull("referencePrice");

            if (costLineFlag.ReferenceSource != null)
                writer.WriteString("referenceSource", costLineFlag.ReferenceSource);
            else
                writer.WriteNull("referenceSource");

            // Utf8JsonWriter.WriteNumber rejects NaN and infinity with ArgumentException, so
            // OverRatio must be finite or null to serialize.
            if (costLineFlag.OverRatio != null)
                writer.WriteNumber("overRatio", (double)costLineFlag.OverRatio);
            else
                writer.WriteNull("overRatio");
        }
    }
}
