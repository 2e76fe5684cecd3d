/*
 * Turns one organisation-closure record to and from JSON and holds it as a model with nine
 * required fields and six optional ones. The optional fields live in Option wrappers, so "key
 * absent" can be told apart from "key present with null". StudioOrgClosureJsonConverter.Read scans
 * the tokens of one object level and stores each known property in a local Option. It then checks
 * that every required field is present and non-null before calling the constructor. Write
 * delegates to WriteProperties, which always emits the required keys and emits an optional key
 * only when its Option is set, writing JSON null for a set-but-null value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Model for a single closure record; the plain properties carry required data, and each
    /// optional value has an Option-typed backing property plus a nullable accessor that reads and
    /// replaces it.
    /// </summary>
    public class StudioOrgClosure : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgClosure" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="orgId">orgId (required).</param>
        /// <param name="orgName">orgName (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="requestedAt">requestedAt (required).</param>
        /// <param name="scheduledAt">scheduledAt (required).</param>
        /// <param name="requestedBy">requestedBy (required).</param>
        /// <param name="requestedByName">requestedByName (required).</param>
        /// <param name="reason">reason (required).</param>
        /// <param name="decidedAt">decidedAt.</param>
        /// <param name="decidedKind">decidedKind.</param>
        /// <param name="decisionReason">decisionReason.</param>
        /// <param name="doneAt">doneAt.</param>
        /// <param name="anonymised">anonymised.</param>
        /// <param name="exportJobId">exportJobId.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public StudioOrgClosure(System.Guid id, System.Guid orgId, string orgName, OrgClosureStatusValue status, System.DateTimeOffset requestedAt, System.DateTimeOffset scheduledAt, System.Guid requestedBy, string requestedByName, string reason, Option<System.DateTimeOffset?> decidedAt = default, Option<string?> decidedKind = default, Option<string?> decisionReason = default, Option<System.DateTimeOffset?> doneAt = default, Option<int?> anonymised = default, Option<System.Guid?> exportJobId = default)
        {
            // Required arguments are copied straight into plain properties; the constructor itself
            // does no null or range checks, so those rules live in the converter's Read and in
            // Validate.
            Id = id;
            OrgId = orgId;
            OrgName = orgName;
            Status = status;
            RequestedAt = requestedAt;
            ScheduledAt = scheduledAt;
            RequestedBy = requestedBy;
            RequestedByName = requestedByName;
            Reason = reason;
            // Optional arguments are kept as whole Option values rather than unwrapped, because
            // WriteProperties later tests IsSet to decide whether the key is written at all;
            // assigning through DecidedAt instead would always mark the option as set.
            DecidedAtOption = decidedAt;
            DecidedKindOption = decidedKind;
            DecisionReasonOption = decisionReason;
            DoneAtOption = doneAt;
            AnonymisedOption = anonymised;
            ExportJobIdOption = exportJobId;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("status")]
        public OrgClosureStatusValue Status { get; set; }

        /// <summary>
        /// id записи закрытия (= id одноимённой таблицы S2). Отдельно от orgId, чтобы студия могла адресовать пакеты по id и чтобы UI мог показывать несколько закрытий одной организации (в теории).
        /// </summary>
        /// <value>id записи закрытия (= id одноимённой таблицы S2). Отдельно от orgId, чтобы студия могла адресовать пакеты по id и чтобы UI мог показывать несколько закрытий одной организации (в теории).</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Id.
        /// </summary>
        /// <value>Id.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("orgId")]
        public System.Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// Gets or Sets RequestedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("requestedAt")]
        public System.DateTimeOffset RequestedAt { get; set; }

        /// <summary>
        /// Gets or Sets ScheduledAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("scheduledAt")]
        public System.DateTimeOffset ScheduledAt { get; set; }

        /// <summary>
        /// Gets or Sets RequestedBy
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("requestedBy")]
        public System.Guid RequestedBy { get; set; }

        /// <summary>
        /// Gets or Sets RequestedByName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("requestedByName")]
        public string RequestedByName { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets DecidedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<System.DateTimeOffset?> DecidedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets DecidedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("decidedAt")]
        public System.DateTimeOffset? DecidedAt { get { return this.DecidedAtOption.Value; } set { this.DecidedAtOption = new Option<System.DateTimeOffset?>(value); } }

        /// <summary>
        /// Gets or Sets DecidedKind
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> DecidedKindOption { get; private set; }

        /// <summary>
        /// Gets or Sets DecidedKind
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("decidedKind")]
        public string? DecidedKind { get { return this.DecidedKindOption.Value; } set { this.DecidedKindOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets DecisionReason
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> DecisionReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets DecisionReason
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("decisionReason")]
        public string? DecisionReason { get { return this.DecisionReasonOption.Value; } set { this.DecisionReasonOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets DoneAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<System.DateTimeOffset?> DoneAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets DoneAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("doneAt")]
        public System.DateTimeOffset? DoneAt { get { return this.DoneAtOption.Value; } set { this.DoneAtOption = new Option<System.DateTimeOffset?>(value); } }

        /// <summary>
        /// Gets or Sets Anonymised
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> AnonymisedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Anonymised
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("anonymised")]
        public int? Anonymised { get { return this.AnonymisedOption.Value; } set { this.AnonymisedOption = new Option<int?>(value); } }

        /// <summary>
        /// Gets or Sets ExportJobId
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<System.Guid?> ExportJobIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets ExportJobId
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("exportJobId")]
        public System.Guid? ExportJobId { get { return this.ExportJobIdOption.Value; } set { this.ExportJobIdOption = new Option<System.Guid?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces a multi-line dump with one "Name: value" line per property in constructor
            // order, for logging or debugging; it is not JSON and is never parsed back.
            var sb = new global::System.Text.StringBuilder();
            sb.Append("class StudioOrgClosure {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  RequestedAt: ").Append(RequestedAt).Append("\n");
            sb.Append("  ScheduledAt: ").Append(ScheduledAt).Append("\n");
            sb.Append("  RequestedBy: ").Append(RequestedBy).Append("\n");
            sb.Append("  RequestedByName: ").Append(RequestedByName).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            // Optional fields are read through their nullable accessors, so a null value is
            // appended as nothing and the line shows only the label, e.g. "  DecidedAt: ".
            sb.Append("  DecidedAt: ").Append(DecidedAt).Append("\n");
            sb.Append("  DecidedKind: ").Append(DecidedKind).Append("\n");
            sb.Append("  DecisionReason: ").Append(DecisionReason).Append("\n");
            sb.Append("  DoneAt: ").Append(DoneAt).Append("\n");
            sb.Append("  Anonymised: ").Append(Anonymised).Append("\n");
            sb.Append("  ExportJobId: ").Append(ExportJobId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> global::System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Only Anonymised has a rule, and only when its option is set: -1 yields one result
            // naming "Anonymised", 0 passes, and a set null passes too because a lifted comparison
            // with null is false.
            if (this.AnonymisedOption.IsSet && this.Anonymised < (int?)0)
            {
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Anonymised, must be a value greater than or equal to 0.", new [] { "Anonymised" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioOrgClosure" />
    /// </summary>
    public class StudioOrgClosureJsonConverter : global::System.Text.Json.Serialization.JsonConverter<StudioOrgClosure>
    {
        /// <summary>
        /// The format to use to serialize RequestedAt
        /// </summary>
        public string RequestedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize ScheduledAt
        /// </summary>
        public string ScheduledAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize DecidedAt
        /// </summary>
        public string DecidedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize DoneAt
        /// </summary>
        public string DoneAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StudioOrgClosure from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioOrgClosure Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at the matching closing token and pick up only
            // property names exactly one level deeper, so keys inside nested values are not
            // mistaken for this object's keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted as the entry token; a JSON null, string or
            // number here throws JsonException before anything is read.
            if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
                throw new global::System.Text.Json.JsonException();

            // The entry token type is remembered because it decides which closing token, EndObject
            // or EndArray, ends the loop.
            global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local is an Option over a nullable type, so three states can be recorded:
            // never seen, seen as null, and seen with a value; the checks after the loop depend on
            // this distinction.
            Option<System.Guid?> id = default;
            Option<System.Guid?> orgId = default;
            Option<string?> orgName = default;
            Option<OrgClosureStatusValue?> status = default;
            Option<System.DateTimeOffset?> requestedAt = default;
            Option<System.DateTimeOffset?> scheduledAt = default;
            Option<System.Guid?> requestedBy = default;
            Option<string?> requestedByName = default;
            Option<string?> reason = default;
            Option<System.DateTimeOffset?> decidedAt = default;
            Option<string?> decidedKind = default;
            Option<string?> decisionReason = default;
            Option<System.DateTimeOffset?> doneAt = default;
            Option<int?> anonymised = default;
            Option<System.Guid?> exportJobId = default;

            // Each pass advances one token; values of known keys are consumed inside the switch,
            // and tokens of unknown or nested values simply flow through later passes without
            // matching.
            while (utf8JsonReader.Read())
            {
                // For an object that starts at depth 0, the EndObject back at depth 0 ends the
                // scan; an EndObject of a nested object sits deeper and does not stop it.
                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property of this object sits at depth currentDepth + 1; for example, with the
                // object start at depth 2, keys at depth 3 are read and keys at depth 4 or more
                // are skipped.
                if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value token, which is where
                    // every case below expects to be.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null is kept as a set-but-null Option so that it is rejected
                            // later as "not nullable"; any other token goes to GetGuid, which
                            // throws unless it is a string in GUID format.
                            id = new Option<System.Guid?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (System.Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "orgId":
                            orgId = new Option<System.Guid?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (System.Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "orgName":
                            // GetString returns null for a JSON null token and throws for a number
                            // or boolean; the ! only silences the compiler, so a null still gets
                            // stored and is rejected later.
                            orgName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            // Delegates to the serializer with the caller's options, so the status
                            // is read by whatever converter those options supply for
                            // OrgClosureStatusValue; a null result is caught by the not-nullable
                            // check.
                            status = new Option<OrgClosureStatusValue?>(global::System.Text.Json.JsonSerializer.Deserialize<OrgClosureStatusValue?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestedAt":
                            // The target type is the non-nullable DateTimeOffset, so a JSON null
                            // here makes the serializer throw JsonException instead of reaching
                            // the not-nullable check below.
                            requestedAt = new Option<System.DateTimeOffset?>(global::System.Text.Json.JsonSerializer.Deserialize<global::System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "scheduledAt":
                            scheduledAt = new Option<System.DateTimeOffset?>(global::System.Text.Json.JsonSerializer.Deserialize<global::System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestedBy":
                            // Same three-way handling as id: a null is recorded for the later
                            // check, and a non-GUID string throws.
                            requestedBy = new Option<System.Guid?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (System.Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "requestedByName":
                            requestedByName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "decidedAt":
                            // Optional timestamp: a null token is stored as set-but-null, which
                            // WriteProperties later writes back as "decidedAt": null instead of
                            // omitting the key.
                            decidedAt = new Option<System.DateTimeOffset?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (global::System.Nullable<System.DateTimeOffset>)null : global::System.Text.Json.JsonSerializer.Deserialize<global::System.DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "decidedKind":
                            // Optional string with no null check, because GetString already yields
                            // null for a JSON null; that null is kept as a set value.
                            decidedKind = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "decisionReason":
                            decisionReason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "doneAt":
                            doneAt = new Option<System.DateTimeOffset?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (global::System.Nullable<System.DateTimeOffset>)null : global::System.Text.Json.JsonSerializer.Deserialize<global::System.DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "anonymised":
                            // GetInt32 throws for a fractional value or one outside the Int32
                            // range, e.g. 1.5 or 3000000000; negative integers are accepted here
                            // and left to Validate.
                            anonymised = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (global::System.Nullable<int>)null : utf8JsonReader.GetInt32());
                            break;
                        case "exportJobId":
                            // Optional GUID, read with the same null-versus-GUID split as the
                            // required GUID fields.
                            exportJobId = new Option<System.Guid?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (System.Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        // Unknown keys are ignored; their value tokens stay unread at this point
                        // and are passed over by the loop's later passes.
                        default:
                            break;
                    }
                }
            }

            // First stage of the required checks: a key that never appeared throws
            // ArgumentException, with the camelCase local name as the parameter name.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(id));

            if (orgId.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(orgId));

            if (orgName.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(orgName));

            if (status.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(status));

            if (requestedAt.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(requestedAt));

            if (scheduledAt.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(scheduledAt));

            if (requestedBy.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(requestedBy));

            if (requestedByName.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(requestedByName));

            if (reason.IsSet == false)
                throw new ArgumentException("Property is required for class StudioOrgClosure.", nameof(reason));

            // Second stage: a required key that appeared with a JSON null throws
            // ArgumentNullException, so the caller can tell a missing key from a null one.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioOrgClosure.");

            if (orgId.IsSet && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioOrgClosure.");

            if (orgName.IsSet && orgName.Value == null)
                throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioOrgClosure.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class StudioOrgClosure.");

            if (requestedAt.IsSet && requestedAt.Value == null)
                throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class StudioOrgClosure.");

            if (scheduledAt.IsSet && scheduledAt.Value == null)
                throw new ArgumentNullException(nameof(scheduledAt), "Property is not nullable for class StudioOrgClosure.");

            if (requestedBy.IsSet && requestedBy.Value == null)
                throw new ArgumentNullException(nameof(requestedBy), "Property is not nullable for class StudioOrgClosure.");

            if (requestedByName.IsSet && requestedByName.Value == null)
                throw new ArgumentNullException(nameof(requestedByName), "Property is not nullable for class StudioOrgClosure.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class StudioOrgClosure.");

            // Every ! unwrap here is backed by both stages of checks above; the six optional
            // Options are passed through unchanged, so their set or unset state carries into the
            // model.
            return new StudioOrgClosure(id.Value!.Value, orgId.Value!.Value, orgName.Value!, status.Value!.Value, requestedAt.Value!.Value, scheduledAt.Value!.Value, requestedBy.Value!.Value, requestedByName.Value!, reason.Value!, decidedAt, decidedKind, decisionReason, doneAt, anonymised, exportJobId);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgClosure" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgClosure"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, StudioOrgClosure studioOrgClosure, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The object braces are written here, while WriteProperties writes only the keys.
            writer.WriteStartObject();

            // WriteProperties is public and writes no braces, so it can also add these keys to an
            // object that another writer has already opened.
            WriteProperties(writer, studioOrgClosure, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgClosure" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgClosure"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, StudioOrgClosure studioOrgClosure, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the three string properties can hold null among the required ones; the Guid and
            // DateTimeOffset properties are value types, and a null string makes serialization
            // throw before any key is written.
            if (studioOrgClosure.OrgName == null)
                throw new ArgumentNullException(nameof(studioOrgClosure.OrgName), "Property is required for class StudioOrgClosure.");

            if (studioOrgClosure.RequestedByName == null)
                throw new ArgumentNullException(nameof(studioOrgClosure.RequestedByName), "Property is required for class StudioOrgClosure.");

            if (studioOrgClosure.Reason == null)
                throw new ArgumentNullException(nameof(studioOrgClosure.Reason), "Property is required for class StudioOrgClosure.");

            // Utf8JsonWriter writes a Guid as a string in the standard hyphenated form that
            // GetGuid reads back.
            writer.WriteString("id", studioOrgClosure.Id);
            writer.WriteString("orgId", studioOrgClosure.OrgId);
            writer.WriteString("orgName", studioOrgClosure.OrgName);
            // Status is not passed through the serializer options; its raw string comes from
            // OrgClosureStatusValueValueConverter.
            string? statusRawValue = OrgClosureStatusValueValueConverter.ToJsonValue(studioOrgClosure.Status);
            writer.WriteString("status", statusRawValue);
            // Format with seven fractional digits, then K, under the invariant culture: the
            // separators never vary by locale, a zero offset prints as "+00:00", and a +03:00
            // offset keeps "+03:00".
            writer.WriteString("requestedAt", studioOrgClosure.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("scheduledAt", studioOrgClosure.ScheduledAt.ToString(ScheduledAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("requestedBy", studioOrgClosure.RequestedBy);
            writer.WriteString("requestedByName", studioOrgClosure.RequestedByName);
            writer.WriteString("reason", studioOrgClosure.Reason);
            // Three-way write for an optional key: unset omits "decidedAt", set-but-null writes
            // "decidedAt": null, and a value is written as a string in DecidedAtFormat.
            if (studioOrgClosure.DecidedAtOption.IsSet)
                if (studioOrgClosure.DecidedAtOption.Value != null)
                    writer.WriteString("decidedAt", studioOrgClosure.DecidedAtOption.Value.Value.ToString(DecidedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("decidedAt");

            // Same omit, null or value rule as decidedAt; the non-null string is written as is.
            if (studioOrgClosure.DecidedKindOption.IsSet)
                if (studioOrgClosure.DecidedKindOption.Value != null)
                    writer.WriteString("decidedKind", studioOrgClosure.DecidedKind);
                else
                    writer.WriteNull("decidedKind");

            // Omit, null or value rule again; this key is only present when the option was set by
            // the constructor, the converter or the DecisionReason setter.
            if (studioOrgClosure.DecisionReasonOption.IsSet)
                if (studioOrgClosure.DecisionReasonOption.Value != null)
                    writer.WriteString("decisionReason", studioOrgClosure.DecisionReason);
                else
                    writer.WriteNull("decisionReason");

            // Same pattern as decidedAt, formatted with DoneAtFormat.
            if (studioOrgClosure.DoneAtOption.IsSet)
                if (studioOrgClosure.DoneAtOption.Value != null)
                    writer.WriteString("doneAt", studioOrgClosure.DoneAtOption.Value.Value.ToString(DoneAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("doneAt");

            // Written as a JSON number, not a string; a negative value is not rejected here,
            // because that check lives only in Validate.
            if (studioOrgClosure.AnonymisedOption.IsSet)
                if (studioOrgClosure.AnonymisedOption.Value != null)
                    writer.WriteNumber("anonymised", studioOrgClosure.AnonymisedOption.Value.Value);
                else
                    writer.WriteNull("anonymised");

            // Final optional key; with all six options unset, the object ends after "reason".
            if (studioOrgClosure.ExportJobIdOption.IsSet)
                if (studioOrgClosure.ExportJobIdOption.Value != null)
                    writer.WriteString("exportJobId", studioOrgClosure.ExportJobIdOption.Value.Value);
                else
                    writer.WriteNull("exportJobId");
        }
    }
}
