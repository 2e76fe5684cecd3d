/*
 * Turns WorkItem values to and from JSON objects with thirteen named properties. Read walks the
 * reader token by token and collects each top-level property into an Option, so it can tell an
 * absent key from a JSON null. It then rejects missing keys, and nulls in the seven non-nullable
 * fields, before calling the WorkItem constructor. Write opens an object and hands off to
 * WriteProperties, which checks Id, Ref and Target and then emits every property in a fixed order.
 * Empty optional fields are written as explicit nulls, so the output still carries every key that
 * Read requires.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="WorkItem" />
    /// </summary>
    public class WorkItemJsonConverter : JsonConverter<WorkItem>
    {
        /// <summary>
        /// Pattern used only when writing At: seven fractional-second digits keep full tick
        /// precision, K appends the offset, and the invariant culture fixes the separators. Read
        /// does not use this pattern and relies on the serializer's DateTimeOffset handling
        /// instead.
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The Deserialize method.
        /// </summary>
        /// <param name="utf8JsonReader">
        /// The utf8JsonReader.
        /// </param>
        /// <param name="typeToConvert">
        /// The typeToConvert.
        /// </param>
        /// <param name="jsonSerializerOptions">
        /// The jsonSerializerOptions.
        /// </param>
        /// <returns>
        /// Returns a <see cref="WorkItem" />
        /// </returns>
        public override WorkItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The closing token and this object's own property names
            // are matched against it, so closing tokens inside nested values never end the loop
            // early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Accepts only the start of an object or an array; any other token raises
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field is an Option so an absent key (IsSet false) can be told apart from a key
            // that is present with a JSON null.
            Option<string> id = default;
            Option<Model.WorkKind?> kind = default;
            Option<string> varRef = default;
            Option<DateTimeOffset?> at = default;
            Option<int?> daysWaiting = default;
            Option<bool?> actionable = default;
            Option<NavTarget> target = default;
            Option<string> projectId = default;
            Option<string> projectName = default;
            Option<string> detail = default;
            Option<string> amount = default;
            Option<string> qty = default;
            Option<Model.Unit?> unit = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are fields of this
                // WorkItem. Names inside nested objects, including the body of an unknown
                // property, are deeper and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which every case below
                    // reads.
                    utf8JsonReader.Read();

                    // A repeated key overwrites the earlier value, so the last occurrence wins;
                    // unknown keys fall to default and are ignored.
                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, so the Option is set but
                            // holds null; the checks after the loop reject that for id.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":
                            // Delegates to whatever WorkKind? converter the options hold.
                            // WorkKindNullableJsonConverter, for example, returns null for a JSON
                            // null and throws JsonException for an unknown string.
                            kind = new Option<Model.WorkKind?>(JsonSerializer.Deserialize<Model.WorkKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ref":
                            varRef = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "daysWaiting":
                            // A JSON null becomes an empty int?. Any other token goes to GetInt32,
                            // which throws for a non-number or for a value outside Int32, such as
                            // 3000000000.
                            daysWaiting = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "actionable":
                            // Same null handling for a boolean; GetBoolean throws unless the token
                            // is true or false.
                            actionable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "target":
                            // Deserialize consumes the whole target subtree and leaves the reader
                            // on its closing token, so the outer loop resumes at the next sibling
                            // property.
                            target = new Option<NavTarget>(JsonSerializer.Deserialize<NavTarget>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectId":
                            // projectId through qty may still hold null after the loop; only their
                            // presence is checked.
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "projectName":
                            projectName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "detail":
                            detail = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<Model.Unit?>(JsonSerializer.Deserialize<Model.Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every one of the thirteen keys must appear, even those allowed to be null. A missing
            // key raises ArgumentException rather than JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(id));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(kind));

            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(varRef));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(at));

            if (!daysWaiting.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(daysWaiting));

            if (!actionable.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(actionable));

            if (!target.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(target));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(projectId));

            if (!projectName.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(projectName));

            if (!detail.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(detail));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(amount));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(qty));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class WorkItem.", nameof(unit));

            // Null checks cover only id, kind, ref, at, daysWaiting, actionable and target;
            // projectId, projectName, detail, amount, qty and unit pass through as null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class WorkItem.");

            if (kind.IsSet && !kind.Value.HasValue)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WorkItem.");

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class WorkItem.");

            if (at.IsSet && !at.Value.HasValue)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class WorkItem.");

            if (daysWaiting.IsSet && daysWaiting.Value == null)
                throw new ArgumentNullException(nameof(daysWaiting), "Property is not nullable for class WorkItem.");

            if (actionable.IsSet && actionable.Value == null)
                throw new ArgumentNullException(nameof(actionable), "Property is not nullable for class WorkItem.");

            if (target.IsSet && target.Value == null)
                throw new ArgumentNullException(nameof(target), "Property is not nullable for class WorkItem.");

            // Arguments follow the constructor's parameter order. The double unwraps such as
            // kind.Value!.Value rely on the checks above having thrown for any null among the
            // first seven fields.
            return new WorkItem(id.Value!, kind.Value!.Value!, varRef.Value!, at.Value!.Value!, daysWaiting.Value!.Value!, actionable.Value!.Value!, target.Value!, projectId.Value!, projectName.Value!, detail.Value!, amount.Value!, qty.Value!, unit.Value!);
        }

        /// <summary>
        /// The Write method.
        /// </summary>
        /// <param name="writer">
        /// The writer.
        /// </param>
        /// <param name="workItem">
        /// The workItem.
        /// </param>
        /// <param name="jsonSerializerOptions">
        /// The jsonSerializerOptions.
        /// </param>
        public override void Write(Utf8JsonWriter writer, WorkItem workItem, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            // WriteProperties emits only the members and no braces, so any caller must already
            // have opened an object.
            WriteProperties(writer, workItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The WriteProperties method.
        /// </summary>
        /// <param name="writer">
        /// The writer.
        /// </param>
        /// <param name="workItem">
        /// The workItem.
        /// </param>
        /// <param name="jsonSerializerOptions">
        /// The jsonSerializerOptions.
        /// </param>
        public void WriteProperties(Utf8JsonWriter writer, WorkItem workItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Id, Ref and Target are checked before any property is written, so a null among them
            // throws before any key is emitted.
            if (workItem.Id == null)
                throw new ArgumentNullException(nameof(workItem.Id), "Property is required for class WorkItem.");

            if (workItem.Ref == null)
                throw new ArgumentNullException(nameof(workItem.Ref), "Property is required for class WorkItem.");

            if (workItem.Target == null)
                throw new ArgumentNullException(nameof(workItem.Target), "Property is required for class WorkItem.");

            writer.WriteString("id", workItem.Id);

            // ToJsonValue maps each of the fourteen kinds to its hyphenated string and throws
            // NotImplementedException for any other numeric value, such as 0.
            var kindRawValue = Model.WorkKindValueConverter.ToJsonValue(workItem.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteString("ref", workItem.Ref);
            // For example, an offset of +05:30 with 1234567 ticks past the second gives a string
            // ending in .1234567+05:30.
            writer.WriteString("at", workItem.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteNumber("daysWaiting", workItem.DaysWaiting);

            writer.WriteBoolean("actionable", workItem.Actionable);

            // Target goes through the serializer with the same options, so any NavTarget converter
            // registered there controls its shape.
            writer.WritePropertyName("target");
            JsonSerializer.Serialize(writer, workItem.Target, jsonSerializerOptions);
            // Null optional strings are written as explicit nulls rather than left out, because
            // Read throws when any key is missing.
            if (workItem.ProjectId != null)
                writer.WriteString("projectId", workItem.ProjectId);
            else
                writer.WriteNull("projectId");

            if (workItem.ProjectName != null)
                writer.WriteString("projectName", workItem.ProjectName);
            else
                writer.WriteNull("projectName");

            if (workItem.Detail != null)
                writer.WriteString("detail", workItem.Detail);
            else
                writer.WriteNull("detail");

            if (workItem.Amount != null)
                writer.WriteString("amount", workItem.Amount);
            else
                writer.WriteNull("amount");

            if (workItem.Qty != null)
                writer.WriteString("qty", workItem.Qty);
            else
                writer.WriteNull("qty");

            if (workItem.Unit != null)
            {
                // If the converter yields no string, unit is still written as null so that the key
                // stays present.
                var unitRawValue = Model.UnitValueConverter.ToJsonValue(workItem.Unit.Value);
                if (unitRawValue != null)
                    writer.WriteString("unit", unitRawValue);
                else
                    writer.WriteNull("unit");
            }
            else
                writer.WriteNull("unit");
        }
    }
}
