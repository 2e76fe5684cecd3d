/*
 * Converts CpWorkItem to and from a JSON object with twelve named members. Read collects each
 * known member into an Option local, which records whether the name appeared at all. It then
 * rejects a missing or null value for each of the nine required members and passes all twelve to
 * the CpWorkItem constructor. Unknown members are skipped and not kept. Write always emits the
 * nine required members in a fixed order and emits amount, statementId and variationId only when
 * their Option on the item is set.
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
    /// A Json converter for type <see cref="CpWorkItem" />
    /// </summary>
    public class CpWorkItemJsonConverter : JsonConverter<CpWorkItem>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpWorkItem" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpWorkItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; property names of this object sit one level deeper and
            // its closing token at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or null, fails at once with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option, which is treated as not set. The checks below
            // tell a member that never appeared (not set) apart from one sent as an explicit null
            // (set, with a null value).
            Option<string?> id = default;
            Option<string?> kind = default;
            Option<string?> projectId = default;
            Option<string?> projectName = default;
            Option<string?> varRef = default;
            Option<string?> text = default;
            Option<DateTimeOffset?> at = default;
            Option<int?> daysWaiting = default;
            Option<bool?> actionable = default;
            Option<string?> amount = default;
            Option<string?> statementId = default;
            Option<string?> variationId = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops at the matching closing token; closing tokens of nested values
                // are deeper and do not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names nested inside member values are never seen here, because each value below
                // is consumed whole before the loop continues.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, which is where Deserialize and
                    // Skip expect the reader to be.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // Deserialize reads the value with the caller's options and leaves the
                            // reader on its last token. A repeated name replaces the earlier
                            // value, so the last one wins.
                            id = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectId":
                            projectId = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectName":
                            projectName = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // The JSON name "ref" fills varRef, and Write writes it back under the
                        // same name from the Ref property.
                        case "ref":
                            varRef = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "at":
                            // The serializer parses the value as a date-time; a string it cannot
                            // parse, or a number, makes it throw JsonException.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "daysWaiting":
                            // Only a JSON integer that fits in an int is accepted. A value such as
                            // 2.5 or a quoted "3" makes the serializer throw.
                            daysWaiting = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "actionable":
                            actionable = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "amount":
                            amount = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "statementId":
                            statementId = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "variationId":
                            variationId = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip consumes the unknown value together with anything nested in it,
                            // so unknown members are dropped and are not round-tripped.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing required member throws ArgumentException rather than JsonException, with
            // the local's name as the parameter name.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(id));

            // A required member that is present but null, such as {"id":null,...}, gets past the
            // check above and throws ArgumentNullException here.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CpWorkItem.");

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CpWorkItem.");

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(projectId));

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class CpWorkItem.");

            if (!projectName.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(projectName));

            if (projectName.IsSet && projectName.Value == null)
                throw new ArgumentNullException(nameof(projectName), "Property is not nullable for class CpWorkItem.");

            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(varRef));

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class CpWorkItem.");

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(text));

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class CpWorkItem.");

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(at));

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class CpWorkItem.");

            if (!daysWaiting.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(daysWaiting));

            if (daysWaiting.IsSet && daysWaiting.Value == null)
                throw new ArgumentNullException(nameof(daysWaiting), "Property is not nullable for class CpWorkItem.");

            if (!actionable.IsSet)
                throw new ArgumentException("Property is required for class CpWorkItem.", nameof(actionable));

            if (actionable.IsSet && actionable.Value == null)
                throw new ArgumentNullException(nameof(actionable), "Property is not nullable for class CpWorkItem.");

            // Every required Value is non-null at this point because the checks above throw
            // otherwise, so the nullable value types are unwrapped with .Value. For the three
            // optional members, a missing name passes a default Option. An explicit null, as in
            // {"amount":null}, passes a set Option that holds null, which Write emits back as
            // amount.
            CpWorkItem result = new CpWorkItem(id.Value!, kind.Value!, projectId.Value!, projectName.Value!, varRef.Value!, text.Value!, at.Value!.Value, daysWaiting.Value!.Value, actionable.Value!.Value, amount.IsSet ? new Option<string>(amount.Value!) : default, statementId.IsSet ? new Option<string>(statementId.Value!) : default, variationId.IsSet ? new Option<string>(variationId.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="CpWorkItem" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpWorkItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpWorkItem cpWorkItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Wraps the members in one JSON object; WriteProperties writes only name-value pairs
            // and depends on this surrounding object.
            writer.WriteStartObject();

            WriteProperties(writer, cpWorkItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpWorkItem" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpWorkItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpWorkItem cpWorkItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required members are written every time, in this order, and each value goes through
            // the serializer with the same options, so converters registered there apply to nested
            // types.
            writer.WritePropertyName("id");
            JsonSerializer.Serialize(writer, cpWorkItem.Id, jsonSerializerOptions);
            writer.WritePropertyName("kind");
            JsonSerializer.Serialize(writer, cpWorkItem.Kind, jsonSerializerOptions);
            writer.WritePropertyName("projectId");
            JsonSerializer.Serialize(writer, cpWorkItem.ProjectId, jsonSerializerOptions);
            writer.WritePropertyName("projectName");
            JsonSerializer.Serialize(writer, cpWorkItem.ProjectName, jsonSerializerOptions);
            writer.WritePropertyName("ref");
            JsonSerializer.Serialize(writer, cpWorkItem.Ref, jsonSerializerOptions);
            writer.WritePropertyName("text");
            JsonSerializer.Serialize(writer, cpWorkItem.Text, jsonSerializerOptions);
            writer.WritePropertyName("at");
            JsonSerializer.Serialize(writer, cpWorkItem.At, jsonSerializerOptions);
            writer.WritePropertyName("daysWaiting");
            JsonSerializer.Serialize(writer, cpWorkItem.DaysWaiting, jsonSerializerOptions);
            writer.WritePropertyName("actionable");
            JsonSerializer.Serialize(writer, cpWorkItem.Actionable, jsonSerializerOptions);
            // Writing depends on the Option's IsSet rather than on the value, so a member that was
            // absent on input stays absent on output.
            if (cpWorkItem.AmountOption.IsSet)
            {
                writer.WritePropertyName("amount");
                JsonSerializer.Serialize(writer, cpWorkItem.Amount, jsonSerializerOptions);
            }
            if (cpWorkItem.StatementIdOption.IsSet)
            {
                writer.WritePropertyName("statementId");
                JsonSerializer.Serialize(writer, cpWorkItem.StatementId, jsonSerializerOptions);
            }
            if (cpWorkItem.VariationIdOption.IsSet)
            {
                writer.WritePropertyName("variationId");
                JsonSerializer.Serialize(writer, cpWorkItem.VariationId, jsonSerializerOptions);
            }
        }
    }
}
