/*
 * Holds one readiness snapshot for a numbered IPC and converts it to and from JSON. The snapshot
 * covers the project, status, evaluation time, ready flag, next step, whether the caller may act,
 * a list of checks and an optional list of advisories. IpcReadinessJsonConverter.Read gathers each
 * known JSON property into an Option, so it can tell a missing key from a null value. It then
 * requires every property except advisories to be present and non-null before it calls the
 * constructor. Write and WriteProperties do the reverse and emit advisories only when its Option
 * is set. Validate runs separately from the converter and checks only ProjectId's length and No's
 * minimum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Whether the IPC is approvable, with its checks and advisories.
    /// </summary>
    public class IpcReadiness : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcReadiness" /> class.
        /// </summary>
        /// <param name="projectId">Project id (required).</param>
        /// <param name="no">Certified number (starts at 1) (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="asOf">Readiness evaluation time (required).</param>
        /// <param name="ready">Whether the IPC can currently be approved (required).</param>
        /// <param name="next">next (required).</param>
        /// <param name="mayAct">Whether the caller's effective role may perform the next action (required).</param>
        /// <param name="checks">checks (required).</param>
        /// <param name="advisories"> (optional).</param>
        [JsonConstructor]
        public IpcReadiness(string projectId, int no, IpcStatus status, DateTimeOffset asOf, bool ready, IpcNextStep next, bool mayAct, List<ReadinessCheck> checks, Option<List<ReadinessAdvisory>?> advisories = default)
        {
            ProjectId = projectId;
            No = no;
            Status = status;
            AsOf = asOf;
            Ready = ready;
            Next = next;
            MayAct = mayAct;
            Checks = checks;
            // The Option is stored as given, so the default (unset) Option keeps advisories out of
            // the written JSON. Assigning through the Advisories setter always marks it set, even
            // when the value is null.
            AdvisoriesOption = advisories;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public IpcStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Next
        /// </summary>
        [JsonPropertyName("next")]
        public IpcNextStep Next { get; set; }

        /// <summary>
        /// Project id
        /// </summary>
        /// <value>Project id</value>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Certified number (starts at 1)
        /// </summary>
        /// <value>Certified number (starts at 1)</value>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Readiness evaluation time
        /// </summary>
        /// <value>Readiness evaluation time</value>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Whether the IPC can currently be approved
        /// </summary>
        /// <value>Whether the IPC can currently be approved</value>
        [JsonPropertyName("ready")]
        public bool Ready { get; set; }

        /// <summary>
        /// Whether the caller's effective role may perform the next action
        /// </summary>
        /// <value>Whether the caller's effective role may perform the next action</value>
        [JsonPropertyName("mayAct")]
        public bool MayAct { get; set; }

        /// <summary>
        /// Gets or Sets Checks
        /// </summary>
        [JsonPropertyName("checks")]
        public List<ReadinessCheck> Checks { get; set; }

        /// <summary>
        /// Used to track the state of Advisories
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<ReadinessAdvisory>?> AdvisoriesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Advisories
        /// </summary>
        [JsonPropertyName("advisories")]
        public List<ReadinessAdvisory>? Advisories { get { return this.AdvisoriesOption.Value; } set { this.AdvisoriesOption = new Option<List<ReadinessAdvisory>?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Checks and Advisories are appended through List's own ToString, so the dump shows
            // the list type name and not the elements. A null Advisories appends nothing after the
            // label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcReadiness {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  Ready: ").Append(Ready).Append("\n");
            sb.Append("  Next: ").Append(Next).Append("\n");
            sb.Append("  MayAct: ").Append(MayAct).Append("\n");
            sb.Append("  Checks: ").Append(Checks).Append("\n");
            sb.Append("  Advisories: ").Append(Advisories).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // ProjectId (string) minLength
            if (ProjectId != null && ProjectId.Length < 1)
            {
                // An empty string fails here because its length is 0. A null ProjectId skips this
                // rule and is caught only by the converter on read or write.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", [ "ProjectId" ]);
            }

            // No (int) minimum
            if (No < (int)1)
            {
                // Zero or any negative number is reported. Results are produced lazily, one at a
                // time, as the caller enumerates them.
                yield return new ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", [ "No" ]);
            }

            // When neither rule fires, the caller gets an empty sequence, which means the instance
            // passed validation.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcReadiness" />
    /// </summary>
    public class IpcReadinessJsonConverter : JsonConverter<IpcReadiness>
    {
        /// <summary>
        /// The format to use when serializing AsOf.
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns an instance of <see cref="IpcReadiness" /> by deserializing JSON via <see cref="Utf8JsonReader" />.
        /// </summary>
        /// <param name="utf8JsonReader">The <see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The <see cref="Type"/>.</param>
        /// <param name="jsonSerializerOptions">An instance of <see cref="JsonSerializerOptions" />.</param>
        /// <returns>A new instance of <see cref="IpcReadiness" />.</returns>
        public override IpcReadiness Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so that the loop stops only at the
            // matching end token. It must not stop at an end token of a nested object or array
            // inside checks or advisories.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a JSON null or a bare string, is rejected with
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
        
            // The kind of container that opened is remembered, so only its own closing token at
            // the same depth ends the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option, which the required checks below treat as not
            // set. Afterwards, IsSet records whether the key appeared at all, and Value records
            // whether it was null.
            Option<string?> projectId = default;
            Option<int?> no = default;
            Option<IpcStatus?> status = default;
            Option<DateTimeOffset?> asOf = default;
            Option<bool?> ready = default;
            Option<IpcNextStep?> next = default;
            Option<bool?> mayAct = default;
            Option<List<ReadinessCheck>?> checks = default;
            Option<List<ReadinessAdvisory>?> advisories = default;
            
            // If the input runs out before the matching end token, Read returns false and the loop
            // exits. The required checks then run on whatever has been collected so far.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only names exactly one level below the start are handled. For example, with the
                // object opened at depth 0, the input "extra": {"ready": false} puts the inner
                // "ready" at depth 2, so it is skipped and cannot overwrite the real flag.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the name to its value. The calls to
                    // JsonSerializer.Deserialize below then leave the reader on the last token of
                    // the value, so the next loop pass starts after it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projectId":
                            // GetString returns null for a JSON null, so a null projectId is
                            // stored as set-but-null and rejected later. A non-string token makes
                            // GetString throw instead.
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "no":
                            // A JSON null is checked explicitly so it becomes a set-but-null
                            // Option rather than an exception. GetInt32 still throws on a
                            // non-number token or on a number outside the int range.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "status":
                            // The status is decoded with the caller's serializer options, so any
                            // converter registered there for IpcStatus is applied.
                            status = new Option<IpcStatus?>(JsonSerializer.Deserialize<IpcStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "asOf":
                            // The value is read as a non-nullable DateTimeOffset, so a JSON null
                            // for asOf fails inside Deserialize here and never reaches the later
                            // null check.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ready":
                            // This uses the same null-preserving pattern as "no". GetBoolean
                            // accepts only true or false tokens.
                            ready = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "next":
                            next = new Option<IpcNextStep?>(JsonSerializer.Deserialize<IpcNextStep?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "mayAct":
                            mayAct = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "checks":
                            // An empty array yields an empty list, which is accepted. A JSON null
                            // yields a set-but-null Option, which is rejected after the loop.
                            checks = new Option<List<ReadinessCheck>?>(JsonSerializer.Deserialize<List<ReadinessCheck>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "advisories":
                            // The element type is decoded through the same options, so nested
                            // converters for ReadinessAdvisory are applied.
                            advisories = new Option<List<ReadinessAdvisory>?>(JsonSerializer.Deserialize<List<ReadinessAdvisory>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored. Their value tokens are consumed by the outer
                        // loop, and the depth test filters out any names nested inside them.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. A document that lacks projectId and
            // also has "no": null therefore reports projectId first. Advisories is optional, so it
            // has no presence check.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(projectId));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(no));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(status));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(asOf));

            if (!ready.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(ready));

            if (!next.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(next));

            if (!mayAct.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(mayAct));

            if (!checks.IsSet)
                throw new ArgumentException("Property is required for class IpcReadiness.", nameof(checks));

            // These checks separate an explicit JSON null from a missing key. The one exception is
            // asOf, which fails earlier during deserialization.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class IpcReadiness.");

            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class IpcReadiness.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class IpcReadiness.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class IpcReadiness.");

            if (ready.IsSet && ready.Value == null)
                throw new ArgumentNullException(nameof(ready), "Property is not nullable for class IpcReadiness.");

            if (next.IsSet && next.Value == null)
                throw new ArgumentNullException(nameof(next), "Property is not nullable for class IpcReadiness.");

            if (mayAct.IsSet && mayAct.Value == null)
                throw new ArgumentNullException(nameof(mayAct), "Property is not nullable for class IpcReadiness.");

            if (checks.IsSet && checks.Value == null)
                throw new ArgumentNullException(nameof(checks), "Property is not nullable for class IpcReadiness.");

            // Advisories may be omitted, but if the key is present its value must be an array.
            // "advisories": null throws here.
            if (advisories.IsSet && advisories.Value == null)
                throw new ArgumentNullException(nameof(advisories), "Property is not nullable for class IpcReadiness.");

            // Each of the checks above has already ruled out an unset or null Option. Unwrapping
            // both the Option and the nullable here therefore cannot throw.
            int noRawValue = no.Value.Value;

            IpcStatus statusRawValue = status.Value.Value;

            bool readyRawValue = ready.Value.Value;

            IpcNextStep nextRawValue = next.Value.Value;

            bool mayActRawValue = mayAct.Value.Value;

            // Advisories is passed as the Option itself and not its value. This keeps whether the
            // key appeared, so writing the object back emits advisories only if it was read.
            return new IpcReadiness(projectId.Value!, noRawValue, statusRawValue, asOf.Value!.Value, readyRawValue, nextRawValue, mayActRawValue, checks.Value!, advisories);
        }

        /// <summary>
        /// Serializes a <see cref="IpcReadiness" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="ipcReadiness">The <see cref="IpcReadiness" />.</param>
        /// <param name="jsonSerializerOptions">An instance of <see cref="JsonSerializerOptions" />.</param>
        public override void Write(
            Utf8JsonWriter writer,
            IpcReadiness ipcReadiness,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name/value pairs and no braces. These StartObject and
            // EndObject calls must therefore bracket it to produce a complete JSON object.
            writer.WriteStartObject();

            WriteProperties(writer, ipcReadiness, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcReadiness" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="ipcReadiness">The <see cref="IpcReadiness" />.</param>
        /// <param name="jsonSerializerOptions">An instance of <see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            IpcReadiness ipcReadiness,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The required reference properties are checked before any property is written. A
            // failure therefore leaves the object opened by Write with no properties from this
            // call.
            if (ipcReadiness.ProjectId == null)
                throw new ArgumentNullException(nameof(ipcReadiness.ProjectId), "Property is required for class IpcReadiness.");

            if (ipcReadiness.Checks == null)
                throw new ArgumentNullException(nameof(ipcReadiness.Checks), "Property is required for class IpcReadiness.");

            // An advisories Option that is set but holds null is refused. An unset Option passes
            // and is simply left out of the output.
            if (ipcReadiness.AdvisoriesOption.IsSet && ipcReadiness.Advisories == null)
                throw new ArgumentNullException(nameof(ipcReadiness.Advisories), "Property is required for class IpcReadiness.");

            writer.WriteString("projectId", ipcReadiness.ProjectId);

            writer.WriteNumber("no", ipcReadiness.No);

            // The enum is turned into its JSON string by IpcStatusValueConverter rather than
            // through the serializer options.
            string? statusRawValue = IpcStatusValueConverter.ToJsonValue(ipcReadiness.Status);
            writer.WriteString("status", statusRawValue);

            // The format uses the invariant culture, seven fractional digits and the K offset
            // specifier, so the output does not depend on the thread's culture. For example, a
            // time of 09:05:03.5 at +02:00 renders its time part as 09:05:03.5000000+02:00.
            writer.WriteString("asOf", ipcReadiness.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteBoolean("ready", ipcReadiness.Ready);

            // Like status, the next step is written as a string through its own value converter.
            string? nextRawValue = IpcNextStepValueConverter.ToJsonValue(ipcReadiness.Next);
            writer.WriteString("next", nextRawValue);

            writer.WriteBoolean("mayAct", ipcReadiness.MayAct);

            // The name is written first and the serializer then writes the list value, with
            // element converters taken from the same options.
            writer.WritePropertyName("checks");
            JsonSerializer.Serialize(writer, ipcReadiness.Checks, jsonSerializerOptions);
            // The key is emitted only when the Option is set, so an unset Option and a missing key
            // round-trip to each other.
            if (ipcReadiness.AdvisoriesOption.IsSet)
            {
                writer.WritePropertyName("advisories");
                JsonSerializer.Serialize(writer, ipcReadiness.Advisories, jsonSerializerOptions);
            }
        }
    }
}
