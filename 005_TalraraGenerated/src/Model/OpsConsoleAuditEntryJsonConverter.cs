/*
 * Converts an OpsConsoleAuditEntry to and from a JSON object with eleven keys, all required and
 * none allowed to be null. Read walks the object's top-level keys and collects each into an
 * Option. It then checks that every key is present, checks nullness afterwards, and passes the
 * unwrapped values to the constructor in a fixed order. Write opens the object and hands the body
 * to WriteProperties, which refuses any null string field before emitting anything.
 * WriteProperties writes at as text through AtFormat, while Read parses at through JsonSerializer
 * with the caller's options.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for the <see cref="OpsConsoleAuditEntry"/> class.
    /// </summary>
    public class OpsConsoleAuditEntryJsonConverter : JsonConverter<OpsConsoleAuditEntry>
    {
        /// <summary>
        /// Defines AtFormat
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Reads the JSON property and converts to <see cref="OpsConsoleAuditEntry"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override OpsConsoleAuditEntry Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own keys are one level deeper than this,
            // and its matching close token is at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here; any other token fails with a
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Recorded so that an object start is ended only by EndObject and an array start only
            // by EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The numeric fields use nullable Options so a JSON null can be held and then reported
            // by the not-nullable checks, instead of failing inside GetInt64 or GetInt32.
            Option<long?> id = default;
            Option<DateTimeOffset?> at = default;
            Option<string> dbRole = default;
            Option<string> osUser = default;
            Option<string> host = default;
            Option<string> tool = default;
            Option<string> reason = default;
            Option<string> sqlSha256 = default;
            Option<string> sqlText = default;
            Option<int?> statementCount = default;
            Option<long?> rowCount = default;

            while (utf8JsonReader.Read())
            {
                // The loop ends at the close token back at the starting depth, so closing brackets
                // of nested values do not stop it. If the input ends first, Read returns false and
                // the loop also stops.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                   (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // Handles only keys directly inside the starting object; tokens inside the values
                // of unknown keys sit deeper and are read past without effect.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token before the switch reads the value.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetInt64 throws when the number has a fractional part or lies
                            // outside the range of a long.
                            id = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (long?)null : utf8JsonReader.GetInt64());
                            break;
                        case "at":
                            // Read as a non-nullable DateTimeOffset using the caller's options,
                            // then wrapped in the nullable Option.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dbRole":
                            // GetString returns null for a JSON null. All seven string fields rely
                            // on the checks after the loop to reject such a value.
                            dbRole = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "osUser":
                            osUser = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "host":
                            host = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "tool":
                            tool = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "sqlSha256":
                            sqlSha256 = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "sqlText":
                            sqlText = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "statementCount":
                            // statementCount is read as a 32-bit int, unlike id and rowCount, so a
                            // value beyond the int range throws here.
                            statementCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "rowCount":
                            // rowCount is read as a 64-bit long; a value like 5000000000 fits here
                            // but would throw if read as an int.
                            rowCount = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (long?)null : utf8JsonReader.GetInt64());
                            break;
                        // Unrecognized keys are ignored and their values are skipped by the depth
                        // check.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all eleven keys in declaration order, so the first missing
            // key is the one named in the ArgumentException.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(id));

            if (at.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(at));

            if (dbRole.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(dbRole));

            if (osUser.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(osUser));

            if (host.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(host));

            if (tool.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(tool));

            if (reason.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(reason));

            if (sqlSha256.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(sqlSha256));

            if (sqlText.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(sqlText));

            if (statementCount.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(statementCount));

            if (rowCount.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditEntry.", nameof(rowCount));

            // Nullness is checked only after every key is known to be present. A key given as JSON
            // null raises an ArgumentNullException that names it.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (dbRole.IsSet && dbRole.Value is null)
                throw new ArgumentNullException(nameof(dbRole), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (osUser.IsSet && osUser.Value is null)
                throw new ArgumentNullException(nameof(osUser), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (host.IsSet && host.Value is null)
                throw new ArgumentNullException(nameof(host), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (tool.IsSet && tool.Value is null)
                throw new ArgumentNullException(nameof(tool), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (reason.IsSet && reason.Value is null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (sqlSha256.IsSet && sqlSha256.Value is null)
                throw new ArgumentNullException(nameof(sqlSha256), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (sqlText.IsSet && sqlText.Value is null)
                throw new ArgumentNullException(nameof(sqlText), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (statementCount.IsSet && statementCount.Value == null)
                throw new ArgumentNullException(nameof(statementCount), "Property is not nullable for class OpsConsoleAuditEntry.");
            if (rowCount.IsSet && rowCount.Value == null)
                throw new ArgumentNullException(nameof(rowCount), "Property is not nullable for class OpsConsoleAuditEntry.");

            // Each .Value!.Value unwraps a nullable number or date that the checks above have
            // proved is not null. The arguments must stay in the constructor's parameter order,
            // since several adjacent parameters are strings and a swap would still compile.
            return new OpsConsoleAuditEntry(id.Value!.Value, at.Value!.Value, dbRole.Value!, osUser.Value!, host.Value!, tool.Value!, reason.Value!, sqlSha256.Value!, sqlText.Value!, statementCount.Value!.Value, rowCount.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="OpsConsoleAuditEntry"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsConsoleAuditEntry"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OpsConsoleAuditEntry opsConsoleAuditEntry, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only the key/value pairs and no braces, so it can also add
            // these fields to an object that is already open.
            WriteProperties(writer, opsConsoleAuditEntry, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsConsoleAuditEntry"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsConsoleAuditEntry"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OpsConsoleAuditEntry opsConsoleAuditEntry, JsonSerializerOptions jsonSerializerOptions)
        {
            // All seven string properties are checked before the first key is written, so a null
            // one stops serialization before any of the entry's fields reach the writer. Id, At,
            // StatementCount and RowCount are value types and need no check.
            if (opsConsoleAuditEntry.DbRole == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.DbRole), "Property is required for class OpsConsoleAuditEntry.");

            if (opsConsoleAuditEntry.OsUser == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.OsUser), "Property is required for class OpsConsoleAuditEntry.");

            if (opsConsoleAuditEntry.Host == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.Host), "Property is required for class OpsConsoleAuditEntry.");

            if (opsConsoleAuditEntry.Tool == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.Tool), "Property is required for class OpsConsoleAuditEntry.");

            if (opsConsoleAuditEntry.Reason == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.Reason), "Property is required for class OpsConsoleAuditEntry.");

            if (opsConsoleAuditEntry.SqlSha256 == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.SqlSha256), "Property is required for class OpsConsoleAuditEntry.");

            if (opsConsoleAuditEntry.SqlText == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditEntry.SqlText), "Property is required for class OpsConsoleAuditEntry.");

            // Id is written as a plain JSON number, which Read takes back through GetInt64.
            writer.WriteNumber("id", opsConsoleAuditEntry.Id);

            // AtFormat writes seven fractional-second digits and, through K, the offset under
            // invariant culture, so a zero offset appears as +00:00 and the text does not depend
            // on locale.
            writer.WriteString("at", opsConsoleAuditEntry.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The string fields are written unchanged; the writer escapes characters such as
            // quotes, so SqlText may hold any SQL text.
            writer.WriteString("dbRole", opsConsoleAuditEntry.DbRole);

            writer.WriteString("osUser", opsConsoleAuditEntry.OsUser);

            writer.WriteString("host", opsConsoleAuditEntry.Host);

            writer.WriteString("tool", opsConsoleAuditEntry.Tool);

            writer.WriteString("reason", opsConsoleAuditEntry.Reason);

            writer.WriteString("sqlSha256", opsConsoleAuditEntry.SqlSha256);

            writer.WriteString("sqlText", opsConsoleAuditEntry.SqlText);
            // StatementCount and RowCount keep their int and long widths, matching GetInt32 and
            // GetInt64 in Read.
            writer.WriteNumber("statementCount", opsConsoleAuditEntry.StatementCount);
            writer.WriteNumber("rowCount", opsConsoleAuditEntry.RowCount);
        }
    }
}
