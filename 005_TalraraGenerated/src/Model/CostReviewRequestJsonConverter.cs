/*
 * Converts CostReviewRequest to and from JSON. Read gathers the direct decision and comment
 * members of one object. It requires decision to be present and non-null, and allows comment to be
 * absent but not null. Write emits decision every time, converted through
 * CpReviewDecisionValueConverter, and emits comment only when its Option is set.
 */
#nullable enable
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostReviewRequest" />
    /// </summary>
    public class CostReviewRequestJsonConverter : System.Text.Json.Serialization.JsonConverter<CostReviewRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostReviewRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostReviewRequest Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; only property names one level deeper count as members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any starting token other than an object or an array throws JsonException before
            // anything is read.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<CpReviewDecision?> decision = default;
            Talrara.Generated.Client.Option<string> comment = default;

            while (utf8JsonReader.Read())
            {
                // The loop ends at the closing token at that same depth and passes over the
                // closing tokens of nested values.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values are ignored: {"comment":"a","x":{"comment":"b"}}
                // keeps "a".
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances to the value so the switch sees the value token, not the name.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "decision":
                            // decision is read as a nullable through the serializer with the given
                            // options, so a JSON null is captured here and rejected after the loop
                            // instead of inside the switch.
                            decision = new Talrara.Generated.Client.Option<CpReviewDecision?>(System.Text.Json.JsonSerializer.Deserialize<CpReviewDecision?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "comment":
                            // GetString gives null for a JSON null and throws for a non-string
                            // token such as a number.
                            comment = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing decision throws ArgumentException, while a decision present but null
            // throws ArgumentNullException just below, so the two cases raise different exception
            // types.
            if (!decision.IsSet)
                throw new System.ArgumentException("Property is required for class CostReviewRequest.", nameof(decision));

            if (decision.IsSet)
            {
                if (!decision.Value!.HasValue)
                    throw new System.ArgumentNullException(nameof(decision), "Property is not nullable for class CostReviewRequest.");
            }

            // An absent comment stays unset and passes; only an explicit null fails.
            if (comment.IsSet && comment.Value == null)
                throw new System.ArgumentNullException(nameof(comment), "Property is not nullable for class CostReviewRequest.");

            // The comment Option is passed on unchanged, so an absent comment stays unset in the
            // new object and is not written back out.
            return new CostReviewRequest(decision.Value!.Value!, comment);
        }

        /// <summary>
        /// Serializes a <see cref="CostReviewRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costReviewRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, CostReviewRequest costReviewRequest, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, costReviewRequest, jsonSerializerOptions);
            // Write adds only the enclosing braces; WriteProperties emits the members alone, so a
            // caller using it directly must already have an object open.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostReviewRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costReviewRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, CostReviewRequest costReviewRequest, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A Comment set to null after construction has a set Option holding null and throws
            // here.
            if (costReviewRequest.CommentOption.IsSet && costReviewRequest.Comment == null)
                throw new System.ArgumentNullException(nameof(costReviewRequest.Comment), "Property is required for class CostReviewRequest.");

            // decision is always written, as the string from CpReviewDecisionValueConverter rather
            // than through the serializer options that Read uses.
            var decisionRawValue = CpReviewDecisionValueConverter.ToJsonValue(costReviewRequest.Decision);
            writer.WriteString("decision", decisionRawValue);

            // Only a set comment is written; an absent comment stays absent in the output.
            if (costReviewRequest.CommentOption.IsSet)
                writer.WriteString("comment", costReviewRequest.Comment!);
        }
    }
}
