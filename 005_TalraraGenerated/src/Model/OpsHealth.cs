/*
 * Carries one operations health report (status, report time, version text, schema migration
 * number, database size, export queue figures, hourly mail and server error counts, job beats,
 * backup state, problem texts) and converts it to and from JSON. OpsHealthJsonConverter.Read fills
 * one Option slot per known property, then rejects missing and null values before calling the
 * constructor. Write emits all twelve properties in a fixed order, handing status to
 * OpsHealthStatusValueConverter and the lists and backup to JsonSerializer with the same options.
 * Validate holds the range rules, but Read never calls it, so callers must run validation
 * themselves.
 */
#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using Microsoft.Extensions.Primitives;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    using JsonConverter = System.Text.Json.Serialization.JsonConverter;

    /// <summary>
    /// OpsHealth
    /// </summary>
    public class OpsHealth : IValidatableObject
    {
        /// <summary>
        /// Uses the constructor of OpsHealth.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="generatedAt"></param>
        /// <param name="varVersion"></param>
        /// <param name="migrationVersion"></param>
        /// <param name="databaseBytes"></param>
        /// <param name="exportsQueued"></param>
        /// <param name="oldestQueuedExportSeconds"></param>
        /// <param name="mailFailuresLastHour"></param>
        /// <param name="serverErrorsLastHour"></param>
        /// <param name="jobs"></param>
        /// <param name="backup"></param>
        /// <param name="problems"></param>
        /// <returns></returns>
        [JsonConstructor]
        public OpsHealth(OpsHealthStatus status, DateTimeOffset generatedAt, string varVersion, int migrationVersion, long databaseBytes, int exportsQueued, int oldestQueuedExportSeconds, int mailFailuresLastHour, int serverErrorsLastHour, List<OpsJobBeat> jobs, OpsBackupState backup, List<string> problems)
        {
            // The constructor does no checks and stores each argument as given; Jobs, Backup and
            // Problems refer to the caller's own list and object instances, so later changes made
            // through those references show up here.
            Status = status;
            GeneratedAt = generatedAt;
            VarVersion = varVersion;
            MigrationVersion = migrationVersion;
            DatabaseBytes = databaseBytes;
            ExportsQueued = exportsQueued;
            OldestQueuedExportSeconds = oldestQueuedExportSeconds;
            MailFailuresLastHour = mailFailuresLastHour;
            ServerErrorsLastHour = serverErrorsLastHour;
            // Null is accepted here and by the setters, but WriteProperties throws
            // ArgumentNullException for a null Jobs, Backup, Problems or VarVersion.
            Jobs = jobs;
            Backup = backup;
            Problems = problems;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public OpsHealthStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets GeneratedAt
        /// </summary>
        [JsonPropertyName("generatedAt")]
        public DateTimeOffset GeneratedAt { get; set; }

        /// <summary>
        /// Gets or Sets VarVersion
        /// </summary>
        [JsonPropertyName("version")]
        public string VarVersion { get; set; }

        /// <summary>
        /// Gets or Sets MigrationVersion
        /// </summary>
        [JsonPropertyName("migrationVersion")]
        public int MigrationVersion { get; set; }

        /// <summary>
        /// Gets or Sets DatabaseBytes
        /// </summary>
        [JsonPropertyName("databaseBytes")]
        public long DatabaseBytes { get; set; }

        /// <summary>
        /// Gets or Sets ExportsQueued
        /// </summary>
        [JsonPropertyName("exportsQueued")]
        public int ExportsQueued { get; set; }

        /// <summary>
        /// Gets or Sets OldestQueuedExportSeconds
        /// </summary>
        [JsonPropertyName("oldestQueuedExportSeconds")]
        public int OldestQueuedExportSeconds { get; set; }

        /// <summary>
        /// Gets or Sets MailFailuresLastHour
        /// </summary>
        [JsonPropertyName("mailFailuresLastHour")]
        public int MailFailuresLastHour { get; set; }

        /// <summary>
        /// Gets or Sets ServerErrorsLastHour
        /// </summary>
        [JsonPropertyName("serverErrorsLastHour")]
        public int ServerErrorsLastHour { get; set; }

        /// <summary>
        /// Gets or Sets Jobs
        /// </summary>
        [JsonPropertyName("jobs")]
        public List<OpsJobBeat> Jobs { get; set; }

        /// <summary>
        /// Gets or Sets Backup
        /// </summary>
        [JsonPropertyName("backup")]
        public OpsBackupState Backup { get; set; }

        /// <summary>
        /// Gets or Sets Problems
        /// </summary>
        [JsonPropertyName("problems")]
        public List<string> Problems { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each value goes through StringBuilder.Append(object), so a null property adds
            // nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsHealth {\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  GeneratedAt: ").Append(GeneratedAt).Append("\n");
            sb.Append("  VarVersion: ").Append(VarVersion).Append("\n");
            sb.Append("  MigrationVersion: ").Append(MigrationVersion).Append("\n");
            sb.Append("  DatabaseBytes: ").Append(DatabaseBytes).Append("\n");
            sb.Append("  ExportsQueued: ").Append(ExportsQueued).Append("\n");
            sb.Append("  OldestQueuedExportSeconds: ").Append(OldestQueuedExportSeconds).Append("\n");
            sb.Append("  MailFailuresLastHour: ").Append(MailFailuresLastHour).Append("\n");
            sb.Append("  ServerErrorsLastHour: ").Append(ServerErrorsLastHour).Append("\n");
            // The lists and Backup are appended through their own ToString; for a List<T> that is
            // the type name, not its elements.
            sb.Append("  Jobs: ").Append(Jobs).Append("\n");
            sb.Append("  Backup: ").Append(Backup).Append("\n");
            sb.Append("  Problems: ").Append(Problems).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null VarVersion skips the length check. A length of 80 passes and 81 yields a
            // result.
            if (this.VarVersion != null && this.VarVersion.Length > 80)
            {
                yield return new ValidationResult("Invalid value for VarVersion, length must be less than 80.", new[] { "VarVersion" });
            }

            // MigrationVersion (int) minimum
            if (this.MigrationVersion < (int)0)
            {
                // Each check below is independent, so one object can yield several results, one
                // per failing field; for example MigrationVersion -1 and ExportsQueued -3 give two
                // results.
                yield return new ValidationResult("Invalid value for MigrationVersion, must be a value greater than or equal to 0.", new[] { "MigrationVersion" });
            }

            // DatabaseBytes (long) minimum
            if (this.DatabaseBytes < (int)0)
            {
                // DatabaseBytes is a long and is compared with 0 after promotion, so any value
                // from 0 up to long.MaxValue passes.
                yield return new ValidationResult("Invalid value for DatabaseBytes, must be a value greater than or equal to 0.", new[] { "DatabaseBytes" });
            }

            // ExportsQueued (int) minimum
            if (this.ExportsQueued < (int)0)
            {
                yield return new ValidationResult("Invalid value for ExportsQueued, must be a value greater than or equal to 0.", new[] { "ExportsQueued" });
            }

            // OldestQueuedExportSeconds (int) minimum
            if (this.OldestQueuedExportSeconds < (int)0)
            {
                yield return new ValidationResult("Invalid value for OldestQueuedExportSeconds, must be a value greater than or equal to 0.", new[] { "OldestQueuedExportSeconds" });
            }

            // MailFailuresLastHour (int) minimum
            if (this.MailFailuresLastHour < (int)0)
            {
                yield return new ValidationResult("Invalid value for MailFailuresLastHour, must be a value greater than or equal to 0.", new[] { "MailFailuresLastHour" });
            }

            // ServerErrorsLastHour (int) minimum
            if (this.ServerErrorsLastHour < (int)0)
            {
                yield return new ValidationResult("Invalid value for ServerErrorsLastHour, must be a value greater than or equal to 0.", new[] { "ServerErrorsLastHour" });
            }

            // The method is an iterator, so the checks run only while the caller enumerates the
            // results. No check exists for Status, GeneratedAt, Jobs, Backup or Problems.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OpsHealth" />
    /// </summary>
    public class OpsHealthJsonConverter : JsonConverter<OpsHealth>
    {
        /// <summary>
        /// The format to use to serialize GeneratedAt
        /// </summary>
        public string GeneratedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns an instance of OpsHealth
        /// </summary>
        public override OpsHealth Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth is taken at the opening token so the loop can tell this object's own end token
            // and direct properties from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the value's first token; a scalar or null here
            // throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset; IsSet later tells "property absent" apart from "property
            // present with JSON null", which get different exceptions.
            Option<OpsHealthStatus?> status = default;
            Option<DateTimeOffset?> generatedAt = default;
            Option<string?> varVersion = default;
            Option<int?> migrationVersion = default;
            Option<long?> databaseBytes = default;
            Option<int?> exportsQueued = default;
            Option<int?> oldestQueuedExportSeconds = default;
            Option<int?> mailFailuresLastHour = default;
            Option<int?> serverErrorsLastHour = default;
            Option<List<OpsJobBeat>?> jobs = default;
            Option<OpsBackupState?> backup = default;
            Option<List<string>?> problems = default;

            // Tokens are read until this object's closing token at the starting depth; running out
            // of input ends the loop and leads to the required checks.
            while (utf8JsonReader.Read())
            {
                // Breaking on the matching EndObject leaves the reader on that token, where
                // System.Text.Json expects a converter to stop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count. With the root object at
                // depth 0, its names sit at depth 1, while names inside an unread nested object at
                // depth 2 are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value, so each case below reads the
                    // value token. For an unknown name with an object or array value, the reader
                    // stays on its start token and the loop then walks the inner tokens, which the
                    // depth check ignores.
                    utf8JsonReader.Read();

                    // A name that appears twice is read twice and the later value replaces the
                    // earlier one. Matching is case-sensitive, so "Status" falls to the default
                    // case.
                    switch (localVarJsonPropertyName)
                    {
                        case "status":
                            // How the text maps to an enum value depends on the converter for
                            // OpsHealthStatus? found in the options. A null result is kept and
                            // rejected by the not-nullable checks.
                            status = new Option<OpsHealthStatus?>(JsonSerializer.Deserialize<OpsHealthStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "generatedAt":
                            // Reads the value with the options' DateTimeOffset handling, not with
                            // GeneratedAtFormat, which is used only when writing.
                            generatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "version":
                            // For a JSON null token GetString returns null; the null-forgiving
                            // operator only silences the compiler, and the null is caught by the
                            // not-nullable checks below.
                            varVersion = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "migrationVersion":
                            // GetInt32 throws for numbers outside the Int32 range or with a
                            // fraction, for example migrationVersion of 3000000000.
                            migrationVersion = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "databaseBytes":
                            // A JSON null becomes an explicit null so it can reach the
                            // not-nullable check. GetInt64 covers values beyond the int range,
                            // such as 5000000000 bytes.
                            databaseBytes = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (long?)null : utf8JsonReader.GetInt64());
                            break;
                        case "exportsQueued":
                            // The counters use GetInt32, so a fractional value such as 2.5 or one
                            // above 2147483647 throws during reading.
                            exportsQueued = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "oldestQueuedExportSeconds":
                            oldestQueuedExportSeconds = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "mailFailuresLastHour":
                            mailFailuresLastHour = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "serverErrorsLastHour":
                            serverErrorsLastHour = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "jobs":
                            // Deserialize consumes the whole array through its closing bracket, so
                            // the outer loop resumes after it and never sees the inner job
                            // objects' names.
                            jobs = new Option<List<OpsJobBeat>?>(JsonSerializer.Deserialize<List<OpsJobBeat>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "backup":
                            backup = new Option<OpsBackupState?>(JsonSerializer.Deserialize<OpsBackupState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "problems":
                            problems = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored rather than rejected.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check, so a body missing "status" and
            // holding "generatedAt": null reports the missing status first. The parameter name in
            // each exception is the local slot's name.
            if (!status.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(status));

            if (!generatedAt.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(generatedAt));

            if (!varVersion.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(varVersion));

            if (!migrationVersion.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(migrationVersion));

            if (!databaseBytes.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(databaseBytes));

            if (!exportsQueued.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(exportsQueued));

            if (!oldestQueuedExportSeconds.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(oldestQueuedExportSeconds));

            if (!mailFailuresLastHour.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(mailFailuresLastHour));

            if (!serverErrorsLastHour.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(serverErrorsLastHour));

            if (!jobs.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(jobs));

            if (!backup.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(backup));

            if (!problems.IsSet)
                throw new ArgumentException("Property is required for class OpsHealth.", nameof(problems));

            // For the value-type slots Value is a Nullable<T>, so == null tests HasValue; for the
            // reference slots it tests the reference itself.
            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class OpsHealth.");

            if (generatedAt.IsSet && generatedAt.Value == null)
                throw new ArgumentNullException(nameof(generatedAt), "Property is not nullable for class OpsHealth.");

            if (varVersion.IsSet && varVersion.Value == null)
                throw new ArgumentNullException(nameof(varVersion), "Property is not nullable for class OpsHealth.");

            if (migrationVersion.IsSet && migrationVersion.Value == null)
                throw new ArgumentNullException(nameof(migrationVersion), "Property is not nullable for class OpsHealth.");

            if (databaseBytes.IsSet && databaseBytes.Value == null)
                throw new ArgumentNullException(nameof(databaseBytes), "Property is not nullable for class OpsHealth.");

            if (exportsQueued.IsSet && exportsQueued.Value == null)
                throw new ArgumentNullException(nameof(exportsQueued), "Property is not nullable for class OpsHealth.");

            if (oldestQueuedExportSeconds.IsSet && oldestQueuedExportSeconds.Value == null)
                throw new ArgumentNullException(nameof(oldestQueuedExportSeconds), "Property is not nullable for class OpsHealth.");

            if (mailFailuresLastHour.IsSet && mailFailuresLastHour.Value == null)
                throw new ArgumentNullException(nameof(mailFailuresLastHour), "Property is not nullable for class OpsHealth.");

            if (serverErrorsLastHour.IsSet && serverErrorsLastHour.Value == null)
                throw new ArgumentNullException(nameof(serverErrorsLastHour), "Property is not nullable for class OpsHealth.");

            if (jobs.IsSet && jobs.Value == null)
                throw new ArgumentNullException(nameof(jobs), "Property is not nullable for class OpsHealth.");

            if (backup.IsSet && backup.Value == null)
                throw new ArgumentNullException(nameof(backup), "Property is not nullable for class OpsHealth.");

            if (problems.IsSet && problems.Value == null)
                throw new ArgumentNullException(nameof(problems), "Property is not nullable for class OpsHealth.");

            // Each value-type slot is unwrapped twice: Option.Value gives the Nullable<T>, and its
            // .Value gives the plain value. The earlier checks guarantee both layers are filled.
            return new OpsHealth(status.Value!.Value!, generatedAt.Value!.Value!, varVersion.Value!, migrationVersion.Value!.Value!, databaseBytes.Value!.Value!, exportsQueued.Value!.Value!, oldestQueuedExportSeconds.Value!.Value!, mailFailuresLastHour.Value!.Value!, serverErrorsLastHour.Value!.Value!, jobs.Value!, backup.Value!, problems.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OpsHealth" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, OpsHealth opsHealth, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces and WriteProperties supplies only the members, so a caller
            // of WriteProperties alone must have an object already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, opsHealth, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsHealth" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, OpsHealth opsHealth, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before anything is written, so a failure leaves no member of
            // this object on the writer, though Write has already opened the object.
            if (opsHealth.VarVersion == null)
                throw new ArgumentNullException(nameof(opsHealth.VarVersion), "Property is required for class OpsHealth.");

            if (opsHealth.Jobs == null)
                throw new ArgumentNullException(nameof(opsHealth.Jobs), "Property is required for class OpsHealth.");

            if (opsHealth.Backup == null)
                throw new ArgumentNullException(nameof(opsHealth.Backup), "Property is required for class OpsHealth.");

            if (opsHealth.Problems == null)
                throw new ArgumentNullException(nameof(opsHealth.Problems), "Property is required for class OpsHealth.");

            // ToJsonValue knows only Ok and Degraded, so any other value throws
            // NotImplementedException. Because the enum members start at 1, that includes a status
            // never set to a member, such as default(OpsHealthStatus), which is 0.
            writer.WriteString("status", OpsHealthStatusValueConverter.ToJsonValue(opsHealth.Status));
            // GeneratedAtFormat gives seven fractional-second digits and the offset through K (for
            // example +02:00), formatted with the invariant culture so the output does not depend
            // on the machine's locale settings.
            writer.WriteString("generatedAt", opsHealth.GeneratedAt.ToString(GeneratedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("version", opsHealth.VarVersion);
            writer.WriteNumber("migrationVersion", opsHealth.MigrationVersion);
            writer.WriteNumber("databaseBytes", opsHealth.DatabaseBytes);
            writer.WriteNumber("exportsQueued", opsHealth.ExportsQueued);
            writer.WriteNumber("oldestQueuedExportSeconds", opsHealth.OldestQueuedExportSeconds);
            writer.WriteNumber("mailFailuresLastHour", opsHealth.MailFailuresLastHour);
            writer.WriteNumber("serverErrorsLastHour", opsHealth.ServerErrorsLastHour);
            // The property name is written by hand and the value by JsonSerializer, so jobs,
            // backup and problems follow whatever converters and naming rules the passed options
            // contain.
            writer.WritePropertyName("jobs");
            JsonSerializer.Serialize(writer, opsHealth.Jobs, jsonSerializerOptions);
            writer.WritePropertyName("backup");
            JsonSerializer.Serialize(writer, opsHealth.Backup, jsonSerializerOptions);
            writer.WritePropertyName("problems");
            JsonSerializer.Serialize(writer, opsHealth.Problems, jsonSerializerOptions);
        }
    }
}
