/*
 * Converts StaffAuditEntry to and from JSON with System.Text.Json. Read collects each known
 * top-level property of one object into an Option, then enforces two rules. First, twelve
 * properties must be present. Second, id, action, targetKind, outcome, reason, ip and at must also
 * be non-null, while staffId, targetId, orgId, before and after may be null. hidden and
 * hiddenReason are optional and go to the constructor as Options, so the entry keeps whether each
 * appeared. Write emits the same shape: it writes the nullable required properties as explicit
 * nulls and the optional ones only when set.
 */
using Talrara.Generated.Client;

#pragma warning disable CS8618
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StaffAuditEntry" />
    /// </summary>
    public class StaffAuditEntryJsonConverter : System.Text.Json.Serialization.JsonConverter<StaffAuditEntry>
    {
        /// <summary>
        /// The format to serialize At using <see cref="System.DateTimeOffset.ToString(string)"/>.
        /// Defaults to yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK
        /// </summary>
        public string AtFormat { get; private set; }

        /// <summary>
        /// Returns a StaffAuditEntryJsonConverter.
        /// </summary>
        public StaffAuditEntryJsonConverter()
        {
            // Seven fractional-second digits and K for the offset; the setter is private and only
            // this constructor assigns it, so a fraction of 0.1234567 seconds is always written as
            // .1234567 after the seconds.
            AtFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        }

        /// <summary>
        /// Deserializes json to <see cref="StaffAuditEntry" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StaffAuditEntry Read(
            ref System.Text.Json.Utf8JsonReader utf8JsonReader,
            System.Type typeToConvert,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks the level whose closing token ends the loop and sits just
            // above this entry's own property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<System.Guid?> id = default;
            Option<string?> action = default;
            Option<string?> targetKind = default;
            Option<StaffAuditEntry.OutcomeEnum?> outcome = default;
            Option<string?> reason = default;
            Option<string?> ip = default;
            Option<System.DateTimeOffset?> at = default;
            Option<System.Guid?> staffId = default;
            Option<System.Guid?> targetId = default;
            Option<System.Guid?> orgId = default;
            Option<object?> before = default;
            Option<object?> after = default;
            Option<bool?> hidden = default;
            Option<string?> hiddenReason = default;

            // Tokens of a nested value under an unknown property are read one at a time by this
            // loop and ignored.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start belong to this entry;
                // names inside nested values fail this depth test.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so each case reads the token after the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetGuid parses a JSON string as a Guid and throws for other formats;
                            // a null is kept so the later check can report id as not nullable.
                            System.Guid? idRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetGuid();
                            id = new Option<System.Guid?>(idRawValue);
                            break;
                        case "action":
                            // GetString returns null for a JSON null, which is stored as set; the
                            // nullability checks for action, targetKind, reason and ip then throw
                            // ArgumentNullException.
                            string? actionRawValue = utf8JsonReader.GetString();
                            action = new Option<string?>(actionRawValue);
                            break;
                        case "targetKind":
                            string? targetKindRawValue = utf8JsonReader.GetString();
                            targetKind = new Option<string?>(targetKindRawValue);
                            break;
                        case "outcome":
                            string? outcomeRawValue = utf8JsonReader.GetString();
                            // Unlike the plain strings, a null outcome is skipped entirely, so the
                            // required check reports it as missing rather than as null.
                            if (outcomeRawValue == null)
                                continue;

                            // Strings other than "ok", "refused" or "error" give null and are
                            // rejected with a JsonException.
                            StaffAuditEntry.OutcomeEnum? outcomeRawValueEnum = StaffAuditEntry.OutcomeEnumFromStringOrDefault(outcomeRawValue);
                            if (outcomeRawValueEnum == null)
                                throw new System.Text.Json.JsonException();

                            outcome = new Option<StaffAuditEntry.OutcomeEnum?>(outcomeRawValueEnum.Value);
                            break;
                        case "reason":
                            string? reasonRawValue = utf8JsonReader.GetString();
                            reason = new Option<string?>(reasonRawValue);
                            break;
                        case "ip":
                            string? ipRawValue = utf8JsonReader.GetString();
                            ip = new Option<string?>(ipRawValue);
                            break;
                        case "at":
                            // The serializer reads the value with its own date handling and the
                            // given options; as DateTimeOffset is non-nullable, a JSON null makes
                            // it throw JsonException.
                            System.DateTimeOffset? atRawValue = System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions);
                            at = new Option<System.DateTimeOffset?>(atRawValue);
                            break;
                        case "staffId":
                            // A null here is stored as set, which satisfies the required check,
                            // and is passed on as a null Guid.
                            System.Guid? staffIdRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetGuid();
                            staffId = new Option<System.Guid?>(staffIdRawValue);
                            break;
                        case "targetId":
                            System.Guid? targetIdRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetGuid();
                            targetId = new Option<System.Guid?>(targetIdRawValue);
                            break;
                        case "orgId":
                            System.Guid? orgIdRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetGuid();
                            orgId = new Option<System.Guid?>(orgIdRawValue);
                            break;
                        case "before":
                            // Deserialize consumes the whole value, however deeply nested, and
                            // leaves the reader on its last token, so the loop resumes after it. A
                            // JSON null gives null; without a custom converter for object, any
                            // other value becomes a JsonElement.
                            object? beforeRawValue = System.Text.Json.JsonSerializer.Deserialize<object>(ref utf8JsonReader, jsonSerializerOptions);
                            before = new Option<object?>(beforeRawValue);
                            break;
                        case "after":
                            object? afterRawValue = System.Text.Json.JsonSerializer.Deserialize<object>(ref utf8JsonReader, jsonSerializerOptions);
                            after = new Option<object?>(afterRawValue);
                            break;
                        case "hidden":
                            // hidden is optional, but a present null is rejected below as not
                            // nullable.
                            bool? hiddenRawValue = utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? null : utf8JsonReader.GetBoolean();
                            hidden = new Option<bool?>(hiddenRawValue);
                            break;
                        case "hiddenReason":
                            // hiddenReason is the one optional property whose null is kept as a
                            // value.
                            string? hiddenReasonRawValue = utf8JsonReader.GetString();
                            hiddenReason = new Option<string?>(hiddenReasonRawValue);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All twelve presence checks run before any nullability check, so a missing property
            // is always reported, as ArgumentException, ahead of a null one.
            if (!id.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(id));

            if (!action.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(action));

            if (!targetKind.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(targetKind));

            if (!outcome.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(outcome));

            if (!reason.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(reason));

            if (!ip.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(ip));

            if (!at.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(at));

            if (!staffId.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(staffId));

            if (!targetId.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(targetId));

            if (!orgId.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(orgId));

            if (!before.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(before));

            if (!after.IsSet)
                throw new System.ArgumentException("Property is required for class StaffAuditEntry.", nameof(after));

            // Only the seven non-nullable required properties and hidden are checked here;
            // staffId, targetId, orgId, before and after pass through as null.
            if (id.IsSet && id.Value == null)
                throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class StaffAuditEntry.");

            if (action.IsSet && action.Value == null)
                throw new System.ArgumentNullException(nameof(action), "Property is not nullable for class StaffAuditEntry.");

            if (targetKind.IsSet && targetKind.Value == null)
                throw new System.ArgumentNullException(nameof(targetKind), "Property is not nullable for class StaffAuditEntry.");

            if (outcome.IsSet && outcome.Value == null)
                throw new System.ArgumentNullException(nameof(outcome), "Property is not nullable for class StaffAuditEntry.");

            if (reason.IsSet && reason.Value == null)
                throw new System.ArgumentNullException(nameof(reason), "Property is not nullable for class StaffAuditEntry.");

            if (ip.IsSet && ip.Value == null)
                throw new System.ArgumentNullException(nameof(ip), "Property is not nullable for class StaffAuditEntry.");

            if (at.IsSet && at.Value == null)
                throw new System.ArgumentNullException(nameof(at), "Property is not nullable for class StaffAuditEntry.");

            // hidden is checked only when present, so omitting it is allowed while "hidden":null
            // is not.
            if (hidden.IsSet && hidden.Value == null)
                throw new System.ArgumentNullException(nameof(hidden), "Property is not nullable for class StaffAuditEntry.");

            // hidden and hiddenReason go in as Options rather than values, so the entry's
            // HiddenOption and HiddenReasonOption record whether the JSON contained them.
            return new StaffAuditEntry(id.Value!.Value!, action.Value!, targetKind.Value!, outcome.Value!.Value!, reason.Value!, ip.Value!, at.Value!.Value!, staffId.Value, targetId.Value, orgId.Value, before.Value, after.Value, hidden, hiddenReason);
        }

        /// <summary>
        /// Serializes a <see cref="StaffAuditEntry" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffAuditEntry"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            System.Text.Json.Utf8JsonWriter writer,
            StaffAuditEntry staffAuditEntry,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so it can also fill an object a caller
            // has already opened.
            WriteProperties(writer, staffAuditEntry, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="StaffAuditEntry" />'s properties.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffAuditEntry"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            System.Text.Json.Utf8JsonWriter writer,
            StaffAuditEntry staffAuditEntry,
            System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any property is written, because the entry's setters accept
            // null for these four required strings.
            if (staffAuditEntry.Action == null)
                throw new System.ArgumentNullException(nameof(staffAuditEntry.Action), "Property is required for class StaffAuditEntry.");

            if (staffAuditEntry.TargetKind == null)
                throw new System.ArgumentNullException(nameof(staffAuditEntry.TargetKind), "Property is required for class StaffAuditEntry.");

            if (staffAuditEntry.Reason == null)
                throw new System.ArgumentNullException(nameof(staffAuditEntry.Reason), "Property is required for class StaffAuditEntry.");

            if (staffAuditEntry.Ip == null)
                throw new System.ArgumentNullException(nameof(staffAuditEntry.Ip), "Property is required for class StaffAuditEntry.");

            // A Guid is written in its hyphenated string form, which GetGuid in Read parses back.
            writer.WriteString("id", staffAuditEntry.Id);

            writer.WriteString("action", staffAuditEntry.Action);

            writer.WriteString("targetKind", staffAuditEntry.TargetKind);

            // OutcomeEnumToJsonValue throws NotImplementedException for values outside Ok, Refused
            // and Error, such as one cast from an integer.
            var outcomeRawValue = StaffAuditEntry.OutcomeEnumToJsonValue(staffAuditEntry.Outcome);
            writer.WriteString("outcome", outcomeRawValue);
            writer.WriteString("reason", staffAuditEntry.Reason);

            writer.WriteString("ip", staffAuditEntry.Ip);
            // Invariant culture keeps digits and separators independent of the thread's culture,
            // and AtFormat's K puts the offset on every value.
            writer.WriteString("at", staffAuditEntry.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // staffId, targetId and orgId are always written, as null when empty, because Read
            // requires each one to be present.
            if (staffAuditEntry.StaffId != null)
                writer.WriteString("staffId", staffAuditEntry.StaffId.Value);
            else
                writer.WriteNull("staffId");
            if (staffAuditEntry.TargetId != null)
                writer.WriteString("targetId", staffAuditEntry.TargetId.Value);
            else
                writer.WriteNull("targetId");
            if (staffAuditEntry.OrgId != null)
                writer.WriteString("orgId", staffAuditEntry.OrgId.Value);
            else
                writer.WriteNull("orgId");
            // The pattern fails only for null; because the declared type is object, the serializer
            // writes the value by its runtime type, using the same options.
            if (staffAuditEntry.Before is object beforeValue)
            {
                writer.WritePropertyName("before");
                System.Text.Json.JsonSerializer.Serialize(writer, beforeValue, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("before");
            }

            if (staffAuditEntry.After is object afterValue)
            {
                writer.WritePropertyName("after");
                System.Text.Json.JsonSerializer.Serialize(writer, afterValue, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("after");
            }

            #region ModelProperty Conditional Serialization
            // hidden is written only when its Option is set, so an entry read without hidden is
            // written without it.
            if (staffAuditEntry.HiddenOption.IsSet)
                writer.WriteBoolean("hidden", staffAuditEntry.HiddenOption.Value!.Value!);
            #endregion ModelProperty Conditional Serialization

            // hiddenReason has three outcomes: it is left out when unset, written as an explicit
            // null when set to null, and written as the string otherwise, which matches how Read
            // records it.
            if (staffAuditEntry.HiddenReasonOption.IsSet)
                if (staffAuditEntry.HiddenReasonOption.Value != null)
                    writer.WriteString("hiddenReason", staffAuditEntry.HiddenReason);
                else
                    writer.WriteNull("hiddenReason");
        }
    }
}
#pragma warning restore CS8618
