using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One row per job. Empty result when the process has never run a job.
    /// </summary>
    public class OpsJobBeat : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsJobBeat" /> class.
        /// </summary>
        /// <param name="name">Job id emitted by the job&#39;s bootstrap. (required).</param>
        /// <param name="lastRunAt">Timestamp of the most recent invocation (success or failure). (required).</param>
        /// <param name="lastError">Exception message from the most recent failure. Empty string when the job has never failed. (required).</param>
        /// <param name="runs">Cumulative number of invocations since process start. (required).</param>
        /// <param name="failures">Cumulative number of failures since process start. (required).</param>
        /// <param name="lastOkAt">Timestamp of the most recent success. Null when the job has never succeeded in this process.</param>
        /// <param name="lastErrorAt">Timestamp of the most recent failure. Null when the job has never failed.</param>
        [JsonConstructor]
        public OpsJobBeat(string name, DateTimeOffset lastRunAt, string lastError, int runs, int failures, DateTimeOffset? lastOkAt = default, DateTimeOffset? lastErrorAt = default)
        {
            // Values are stored as given. Length and range limits are applied only by Validate.
            Name = name;
            LastRunAt = lastRunAt;
            LastError = lastError;
            Runs = runs;
            Failures = failures;
            LastOkAt = lastOkAt;
            LastErrorAt = lastErrorAt;
        }

        /// <summary>
        /// Job id emitted by the job&#39;s bootstrap.
        /// </summary>
        /// <value>Job id emitted by the job&#39;s bootstrap.</value>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Timestamp of the most recent invocation (success or failure).
        /// </summary>
        /// <value>Timestamp of the most recent invocation (success or failure).</value>
        [JsonPropertyName("lastRunAt")]
        public DateTimeOffset LastRunAt { get; set; }

        /// <summary>
        /// Exception message from the most recent failure. Empty string when the job has never failed.
        /// </summary>
        /// <value>Exception message from the most recent failure. Empty string when the job has never failed.</value>
        [JsonPropertyName("lastError")]
        public string LastError { get; set; }

        /// <summary>
        /// Cumulative number of invocations since process start.
        /// </summary>
        /// <value>Cumulative number of invocations since process start.</value>
        [JsonPropertyName("runs")]
        public int Runs { get; set; }

        /// <summary>
        /// Cumulative number of failures since process start.
        /// </summary>
        /// <value>Cumulative number of failures since process start.</value>
        [JsonPropertyName("failures")]
        public int Failures { get; set; }

        /// <summary>
        /// Timestamp of the most recent success. Null when the job has never succeeded in this process
        /// </summary>
        /// <value>Timestamp of the most recent success. Null when the job has never succeeded in this process</value>
        [JsonPropertyName("lastOkAt")]
        public DateTimeOffset? LastOkAt { get; set; }

        /// <summary>
        /// Timestamp of the most recent failure. Null when the job has never failed.
        /// </summary>
        /// <value>Timestamp of the most recent failure. Null when the job has never failed.</value>
        [JsonPropertyName("lastErrorAt")]
        public DateTimeOffset? LastErrorAt { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Timestamps here use the current culture's default format, not the converter's fixed
            // pattern. A null LastOkAt or LastErrorAt prints as an empty value.
            var sb = new StringBuilder();
            sb.Append("class OpsJobBeat {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  LastRunAt: ").Append(LastRunAt).Append("\n");
            sb.Append("  LastError: ").Append(LastError).Append("\n");
            sb.Append("  Runs: ").Append(Runs).Append("\n");
            sb.Append("  Failures: ").Append(Failures).Append("\n");
            sb.Append("  LastOkAt: ").Append(LastOkAt).Append("\n");
            sb.Append("  LastErrorAt: ").Append(LastErrorAt).Append("\n");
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
            // A Name of exactly 40 characters passes; only 41 or more is reported. A null Name
            // skips this check.
            if (Name != null && Name.Length > 40)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 40.", new [] { "Name" });
            }

            // Empty strings pass. Length counts UTF-16 code units, so 500 is the largest accepted
            // value.
            if (LastError != null && LastError.Length > 500)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LastError, length must be less than 500.", new [] { "LastError" });
            }

            // Runs (int) minimum
            if (Runs < (int)0)
            {
                // Zero runs is valid. No rule here ties Failures to Runs.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Runs, must be a value greater than or equal to 0.", new [] { "Runs" });
            }

            // Failures (int) minimum
            if (Failures < (int)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Failures, must be a value greater than or equal to 0.", new [] { "Failures" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OpsJobBeat" />
    /// </summary>
    public class OpsJobBeatJsonConverter : JsonConverter<OpsJobBeat>
    {
        /// <summary>
        /// Gets or Sets LastRunAtFormat
        /// </summary>
        public string LastRunAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Gets or Sets LastOkAtFormat
        /// </summary>
        public string LastOkAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Gets or Sets LastErrorAtFormat
        /// </summary>
        public string LastErrorAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a OpsJobBeat from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        /// <returns>A OpsJobBeat</returns>
        public override OpsJobBeat Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at its own closing token, not at the end of a
            // nested object or array.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> name = default;
            Option<DateTimeOffset?> lastRunAt = default;
            Option<string> lastError = default;
            Option<int?> runs = default;
            Option<int?> failures = default;
            Option<DateTimeOffset?> lastOkAt = default;
            Option<DateTimeOffset?> lastErrorAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level inside the starting token are read. Names
                // inside nested values are passed over by the same loop, and names not listed in
                // the switch are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the name onto the value token, which is what each case
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "name":
                            // The null-forgiving operator only silences the compiler. A JSON null
                            // still arrives here and is rejected below.
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "lastRunAt":
                            // The target type here is non-nullable DateTimeOffset, so a JSON null
                            // for lastRunAt fails inside the serializer with a JsonException. It
                            // never reaches the null check further down.
                            lastRunAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastError":
                            lastError = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "runs":
                            // A JSON null is kept as null so the later check can reject it by
                            // name. Any other token goes to GetInt32, which throws for numbers
                            // outside Int32 such as 2147483648, for fractions, and for non-number
                            // tokens.
                            runs = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "failures":
                            failures = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lastOkAt":
                            lastOkAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastErrorAt":
                            lastErrorAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                    }
                }
            }

            // Missing required properties throw ArgumentException, not JsonException, so callers
            // that catch only JsonException will not catch this. Every presence check runs before
            // any null check.
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class OpsJobBeat.", nameof(name));

            if (!lastRunAt.IsSet)
                throw new ArgumentException("Property is required for class OpsJobBeat.", nameof(lastRunAt));

            if (!lastError.IsSet)
                throw new ArgumentException("Property is required for class OpsJobBeat.", nameof(lastError));

            if (!runs.IsSet)
                throw new ArgumentException("Property is required for class OpsJobBeat.", nameof(runs));

            if (!failures.IsSet)
                throw new ArgumentException("Property is required for class OpsJobBeat.", nameof(failures));

            // An absent lastOkAt and an explicit null both end up as a null timestamp on the
            // object.
            if (!lastOkAt.IsSet)
                lastOkAt = new Option<DateTimeOffset?>(null);

            if (!lastErrorAt.IsSet)
                lastErrorAt = new Option<DateTimeOffset?>(null);

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class OpsJobBeat.");

            if (lastRunAt.IsSet && lastRunAt.Value == null)
                throw new ArgumentNullException(nameof(lastRunAt), "Property is not nullable for class OpsJobBeat.");

            if (lastError.IsSet && lastError.Value == null)
                throw new ArgumentNullException(nameof(lastError), "Property is not nullable for class OpsJobBeat.");

            if (runs.IsSet && runs.Value == null)
                throw new ArgumentNullException(nameof(runs), "Property is not nullable for class OpsJobBeat.");

            if (failures.IsSet && failures.Value == null)
                throw new ArgumentNullException(nameof(failures), "Property is not nullable for class OpsJobBeat.");

            // Every required Option is known to be set and non-null at this point, so both the
            // Option and the inner nullable can be unwrapped.
            return new OpsJobBeat(name.Value!, lastRunAt.Value!.Value!, lastError.Value!, runs.Value!.Value!, failures.Value!.Value!, lastOkAt.Value, lastErrorAt.Value);
        }

        /// <summary>
        /// Serializes a OpsJobBeat
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="opsJobBeat">The opsJobBeat.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public override void Write(Utf8JsonWriter writer, OpsJobBeat opsJobBeat, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, opsJobBeat, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of opsJobBeat
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="opsJobBeat">The opsJobBeat.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public void WriteProperties(Utf8JsonWriter writer, OpsJobBeat opsJobBeat, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run after Write has already written the opening brace, so a throw
            // leaves the writer partway through an object.
            if (opsJobBeat.Name == null)
                throw new ArgumentNullException(nameof(opsJobBeat.Name), "Property is required for class OpsJobBeat.");

            // An empty LastError is accepted; only null is refused.
            if (opsJobBeat.LastError == null)
                throw new ArgumentNullException(nameof(opsJobBeat.LastError), "Property is required for class OpsJobBeat.");

            writer.WriteString("name", opsJobBeat.Name);
            // The fixed pattern with InvariantCulture keeps the output independent of the thread's
            // culture. It writes seven fractional digits followed by the offset, so UTC appears as
            // "+00:00".
            writer.WriteString("lastRunAt", opsJobBeat.LastRunAt.ToString(LastRunAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("lastError", opsJobBeat.LastError);
            writer.WriteNumber("runs", opsJobBeat.Runs);
            writer.WriteNumber("failures", opsJobBeat.Failures);
            // A missing timestamp is written as an explicit JSON null rather than left out. The
            // reader treats both forms the same way.
            if (opsJobBeat.LastOkAt != null)
            {
                writer.WriteString("lastOkAt", opsJobBeat.LastOkAt.Value.ToString(LastOkAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteNull("lastOkAt");
            }
            if (opsJobBeat.LastErrorAt != null)
            {
                writer.WriteString("lastErrorAt", opsJobBeat.LastErrorAt.Value.ToString(LastErrorAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteNull("lastErrorAt");
            }
        }
    }
}
