/*
 * Turns a JSON object into an IpcRulesDraft and back. Read walks the object's tokens once and
 * stores each recognised top-level key in an Option local. It then requires all four keys to be
 * present and non-null before calling the constructor. Write opens and closes the object and hands
 * the members to WriteProperties, which is public, so the same members can also be written into an
 * object the caller has opened.
 */
#pragma warning disable CS8764
using System.Text.Json;
using System.Text.Json.Serialization;

using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="IpcRulesDraft" />
    /// </summary>
    public class IpcRulesDraftJsonConverter : JsonConverter<IpcRulesDraft>
    {
        /// <summary>
        /// Returns a <see cref="IpcRulesDraft" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The <see cref="Utf8JsonReader" /></param>
        /// <param name="typeToConvert">The <see cref="Type" /></param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" /></param>
        /// <returns>A <see cref="IpcRulesDraft" /></returns>
        public override IpcRulesDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is the reference point: keys belong to this object only
            // one level deeper, and the loop stops at the closing token back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, but its direct children are values, so any key inside it
            // sits at least two levels deeper and never matches; [{"taxPct": 1}] ends with every
            // key unset and fails the required checks.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<double?> retentionPct = default;
            Option<double?> advanceRecoveryPct = default;
            Option<double?> taxPct = default;
            Option<string?> advance = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys of nested objects fail this depth test, so the contents of an unknown key's
                // object or array are stepped over token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "retentionPct":
                            // A JSON null becomes a set Option holding null, which passes the
                            // required check but is rejected further down; a string such as "5"
                            // makes GetDouble throw.
                            retentionPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "advanceRecoveryPct":
                            advanceRecoveryPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "taxPct":
                            taxPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                        case "advance":
                            // GetString gives null for a JSON null, which is rejected below; a
                            // numeric value makes GetString throw, so advance must arrive as a
                            // JSON string.
                            advance = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys raise ArgumentException, not JsonException, so callers catching only
            // JsonException will not see these.
            if (!retentionPct.IsSet)
                throw new ArgumentException("Property is required for class IpcRulesDraft.", nameof(retentionPct));

            if (!advanceRecoveryPct.IsSet)
                throw new ArgumentException("Property is required for class IpcRulesDraft.", nameof(advanceRecoveryPct));

            if (!taxPct.IsSet)
                throw new ArgumentException("Property is required for class IpcRulesDraft.", nameof(taxPct));

            if (!advance.IsSet)
                throw new ArgumentException("Property is required for class IpcRulesDraft.", nameof(advance));

            if (retentionPct.IsSet)
                if (retentionPct.Value == null)
                    throw new ArgumentNullException(nameof(retentionPct), "Property is not nullable for class IpcRulesDraft.");

            if (advanceRecoveryPct.IsSet)
                if (advanceRecoveryPct.Value == null)
                    throw new ArgumentNullException(nameof(advanceRecoveryPct), "Property is not nullable for class IpcRulesDraft.");

            if (taxPct.IsSet)
                if (taxPct.Value == null)
                    throw new ArgumentNullException(nameof(taxPct), "Property is not nullable for class IpcRulesDraft.");

            if (advance.IsSet && advance.Value == null)
                throw new ArgumentNullException(nameof(advance), "Property is not nullable for class IpcRulesDraft.");

            // The first .Value takes the nullable from the Option and the second takes the double
            // out of it. For {"retentionPct": 5, "advanceRecoveryPct": 10, "taxPct": 0, "advance":
            // "100"} the draft gets 5, 10, 0 and "100".
            return new IpcRulesDraft(retentionPct.Value.Value!, advanceRecoveryPct.Value.Value!, taxPct.Value.Value!, advance.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IpcRulesDraft" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" /></param>
        /// <param name="ipcRulesDraft">The <see cref="IpcRulesDraft" /></param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" /></param>
        public override void Write(Utf8JsonWriter writer, IpcRulesDraft ipcRulesDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so the braces must come from here.
            WriteProperties(writer, ipcRulesDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IpcRulesDraft" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter" /></param>
        /// <param name="ipcRulesDraft">The <see cref="IpcRulesDraft" /></param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions" /></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcRulesDraft ipcRulesDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // This check runs before any member is written by this method.
            if (ipcRulesDraft.Advance == null)
                throw new ArgumentNullException(nameof(ipcRulesDraft.Advance), "Property is required for class IpcRulesDraft.");

            writer.WriteNumber("retentionPct", ipcRulesDraft.RetentionPct);
            writer.WriteNumber("advanceRecoveryPct", ipcRulesDraft.AdvanceRecoveryPct);
            writer.WriteNumber("taxPct", ipcRulesDraft.TaxPct);
            writer.WriteString("advance", ipcRulesDraft.Advance);
        }
    }
}
