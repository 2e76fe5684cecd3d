/*
 * Reads and writes OrgAuditRow as JSON with System.Text.Json, keeping apart a member that is
 * absent and one that is null. Read collects each known member of the current object into an
 * Option and ignores unknown names. It rejects the row when any of the seven required members is
 * missing or null, then passes the six optional Options to the constructor unchanged. Write opens
 * an object and hands off to WriteProperties. That method checks the required strings first,
 * writes At in the fixed AtFormat, and emits each optional member only when its Option is set,
 * either as a value or as an explicit null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OrgAuditRow" />
    /// </summary>
    public class OrgAuditRowJsonConverter : JsonConverter<OrgAuditRow>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Returns the OrgAuditRow from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <returns></returns>
        public override OrgAuditRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This row's own property names are one level below the opening token's depth. The
            // depth tests below use that to pick this row's members and skip names inside before,
            // after or unknown nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start is rejected with a bare JsonException. An
            // array start gets through, but its contents sit too deep to match any member, so the
            // required checks below fail.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every member starts as a default Option, which the checks treat as missing. If a
            // name appears twice in the JSON, the last value wins, because each case overwrites.
            Option<string?> id = default;
            Option<DateTimeOffset?> at = default;
            Option<string?> actorKind = default;
            Option<string?> actorLabel = default;
            Option<string?> action = default;
            Option<string?> family = default;
            Option<string?> outcome = default;
            Option<Guid?> actorId = default;
            Option<string?> targetKind = default;
            Option<string?> targetLabel = default;
            Option<string?> reason = default;
            Option<Dictionary<string, object?>?> before = default;
            Option<Dictionary<string, object?>?> after = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which every case reads in place. The serializer
                    // calls leave the reader on the value's last token, so the loop's next Read
                    // moves past it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, so a null id is recorded as
                            // set and is rejected later by the not-nullable checks rather than the
                            // presence checks. A number or other non-string token makes GetString
                            // throw InvalidOperationException.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // At goes through the serializer with the caller's options. Reading a
                            // JSON null into the non-nullable DateTimeOffset throws JsonException
                            // here.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "actorKind":
                            actorKind = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "actorLabel":
                            actorLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "action":
                            action = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "family":
                            family = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "outcome":
                            outcome = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "actorId":
                            // An explicit null is kept as a set Option holding null. Any other
                            // token must be a string in a GUID format, or GetGuid throws.
                            actorId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "targetKind":
                            // Optional strings keep a JSON null as set-but-null, so
                            // WriteProperties writes it back as null instead of dropping it.
                            targetKind = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "targetLabel":
                            targetLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "before":
                            // Object values are read through the options. Without a converter for
                            // object in those options, each value comes back as a JsonElement, and
                            // a JSON null gives a set Option holding null.
                            before = new Option<Dictionary<string, object?>?>(JsonSerializer.Deserialize<Dictionary<string, object?>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "after":
                            after = new Option<Dictionary<string, object?>?>(JsonSerializer.Deserialize<Dictionary<string, object?>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are skipped and not stored, so AdditionalProperties on a
                        // row built here stays the empty dictionary the constructor leaves it.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check, and they raise ArgumentException
            // rather than JsonException. For JSON that lacks family and has a null id, the error
            // names family.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(id));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(at));

            if (!actorKind.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(actorKind));

            if (!actorLabel.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(actorLabel));

            if (!action.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(action));

            if (!family.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(family));

            if (!outcome.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditRow.", nameof(outcome));

            // Only the required members are null-checked; the optional Options may hold null and
            // pass through.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class OrgAuditRow.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class OrgAuditRow.");

            if (actorKind.IsSet && actorKind.Value == null)
                throw new ArgumentNullException(nameof(actorKind), "Property is not nullable for class OrgAuditRow.");

            if (actorLabel.IsSet && actorLabel.Value == null)
                throw new ArgumentNullException(nameof(actorLabel), "Property is not nullable for class OrgAuditRow.");

            if (action.IsSet && action.Value == null)
                throw new ArgumentNullException(nameof(action), "Property is not nullable for class OrgAuditRow.");

            if (family.IsSet && family.Value == null)
                throw new ArgumentNullException(nameof(family), "Property is not nullable for class OrgAuditRow.");

            if (outcome.IsSet && outcome.Value == null)
                throw new ArgumentNullException(nameof(outcome), "Property is not nullable for class OrgAuditRow.");

            // at.Value! unwraps the Option and .Value the Nullable. The optional Options are
            // passed through untouched, so their set-or-unset state carries into the row.
            return new OrgAuditRow(id.Value!, at.Value!.Value!, actorKind.Value!, actorLabel.Value!, action.Value!, family.Value!, outcome.Value!, actorId, targetKind, targetLabel, reason, before, after);
        }

        /// <summary>
        /// Serializes a <see cref="OrgAuditRow"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgAuditRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OrgAuditRow orgAuditRow, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, orgAuditRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OrgAuditRow"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgAuditRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OrgAuditRow orgAuditRow, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required strings are checked before the first property is written. At needs no
            // check because DateTimeOffset cannot be null.
            if (orgAuditRow.Id == null)
                throw new ArgumentNullException(nameof(orgAuditRow.Id), "Property is required for class OrgAuditRow.");

            if (orgAuditRow.ActorKind == null)
                throw new ArgumentNullException(nameof(orgAuditRow.ActorKind), "Property is required for class OrgAuditRow.");

            if (orgAuditRow.ActorLabel == null)
                throw new ArgumentNullException(nameof(orgAuditRow.ActorLabel), "Property is required for class OrgAuditRow.");

            if (orgAuditRow.Action == null)
                throw new ArgumentNullException(nameof(orgAuditRow.Action), "Property is required for class OrgAuditRow.");

            if (orgAuditRow.Family == null)
                throw new ArgumentNullException(nameof(orgAuditRow.Family), "Property is required for class OrgAuditRow.");

            if (orgAuditRow.Outcome == null)
                throw new ArgumentNullException(nameof(orgAuditRow.Outcome), "Property is required for class OrgAuditRow.");

            writer.WriteString("id", orgAuditRow.Id);

            // At is formatted with AtFormat under the invariant culture. The quoted separators
            // stay literal, fffffff gives seven fractional-second digits, and K appends the
            // offset, such as +02:00.
            writer.WriteString("at", orgAuditRow.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("actorKind", orgAuditRow.ActorKind);
            writer.WriteString("actorLabel", orgAuditRow.ActorLabel);
            writer.WriteString("action", orgAuditRow.Action);
            writer.WriteString("family", orgAuditRow.Family);
            writer.WriteString("outcome", orgAuditRow.Outcome);
            // Each optional member has three outcomes: an unset Option leaves it out, a set null
            // writes an explicit null, and a set value is written. So a row built with actorId
            // left at default gets no actorId key at all.
            if (orgAuditRow.ActorIdOption.IsSet)
            {
                if (orgAuditRow.ActorIdOption.Value != null)
                    writer.WriteString("actorId", orgAuditRow.ActorIdOption.Value.Value);
                else
                    writer.WriteNull("actorId");
            }

            if (orgAuditRow.TargetKindOption.IsSet)
            {
                if (orgAuditRow.TargetKindOption.Value != null)
                    writer.WriteString("targetKind", orgAuditRow.TargetKind);
                else
                    writer.WriteNull("targetKind");
            }

            if (orgAuditRow.TargetLabelOption.IsSet)
            {
                if (orgAuditRow.TargetLabelOption.Value != null)
                    writer.WriteString("targetLabel", orgAuditRow.TargetLabel);
                else
                    writer.WriteNull("targetLabel");
            }

            if (orgAuditRow.ReasonOption.IsSet)
            {
                if (orgAuditRow.ReasonOption.Value != null)
                    writer.WriteString("reason", orgAuditRow.Reason);
                else
                    writer.WriteNull("reason");
            }

            if (orgAuditRow.BeforeOption.IsSet)
            {
                if (orgAuditRow.BeforeOption.Value != null)
                {
                    writer.WritePropertyName("before");
                    // Dictionaries are serialized through the caller's options, so their values,
                    // including JsonElements produced by Read, are written by those options'
                    // converters.
                    JsonSerializer.Serialize(writer, orgAuditRow.Before, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("before");
                }
            }

            if (orgAuditRow.AfterOption.IsSet)
            {
                if (orgAuditRow.AfterOption.Value != null)
                {
                    writer.WritePropertyName("after");
                    JsonSerializer.Serialize(writer, orgAuditRow.After, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("after");
                }
            }
        }
    }
}
