/*
 * Converts IpcDetail to and from JSON with System.Text.Json. Read walks one object token by token
 * and stores each known property in an Option holder that records whether it appeared. It then
 * checks which properties are present and which are null before calling the IpcDetail constructor.
 * Write opens and closes the object around WriteProperties. WriteProperties checks the required
 * references, writes fixed members in a set order, and writes optional members only when their
 * Option wrapper is set. The five format properties are set once in the constructor and used only
 * when writing, while nested models and lists go through JsonSerializer with the caller's options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IpcDetail" />
    /// </summary>
    public class IpcDetailJsonConverter : JsonConverter<IpcDetail>
    {
        /// <summary>
        /// The format to use to serialize From
        /// </summary>
        public string FromFormat { get; private set; }
        /// <summary>
        /// The format to use to serialize To
        /// </summary>
        public string ToFormat { get; private set; }
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; }
        /// <summary>
        /// The format to use to serialize BeforeCommencement
        /// </summary>
        public string BeforeCommencementFormat { get; private set; }
        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IpcDetailJsonConverter" /> class.
        /// </summary>
        public IpcDetailJsonConverter()
        {
            // Quoted separators are copied literally, so the text is the same under any culture: a
            // four-digit year, a two-digit month and a two-digit day joined by hyphens.
            FromFormat = "yyyy'-'MM'-'dd";
            ToFormat = "yyyy'-'MM'-'dd";
            // Seven 'f' digits keep full tick precision, and K appends the offset. Half a second
            // past the minute with a two-hour offset therefore ends in ":00.5000000+02:00".
            AsOfFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
            // Changing any of these patterns alters only what Write emits; Read parses dates
            // through the serializer options and never consults these properties.
            BeforeCommencementFormat = "yyyy'-'MM'-'dd";
            ArchivedAtFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        }

        /// <summary>
        /// Deserializes json to <see cref="IpcDetail" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IpcDetail Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the anchor: only property names exactly one level
            // deeper belong to IpcDetail, and the matching end token at this same depth ends the
            // loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on an opening token; a scalar token is rejected with
            // JsonException before any value is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The loop uses this to tell which closing token ends this value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, and assigning one, even with null, marks the property as
            // present. The checks after the loop use this to tell a missing property from an
            // explicit null.
            Option<int?> no = default;
            Option<string?> projectId = default;
            Option<DateOnly?> from = default;
            Option<DateOnly?> to = default;
            Option<IpcStatus?> status = default;
            Option<DateTimeOffset?> asOf = default;
            Option<List<ApprovalStep>?> chain = default;
            Option<List<SignatureSlot>?> signatures = default;
            Option<IpcRules?> rules = default;
            Option<IpcLayer?> prev = default;
            Option<IpcLayer?> cur = default;
            Option<IpcLayer?> cum = default;
            Option<List<IpcLine>?> lines = default;
            Option<string?> collected = default;
            Option<List<IpcRejection>?> rejections = default;
            // Holds the JSON key "lock"; unlike most fields here it may be null once present.
            Option<Lock?> varLock = default;
            Option<Breach?> breach = default;
            Option<int?> settles = default;
            Option<DateOnly?> beforeCommencement = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<Allowed?> allowed = default;
            Option<bool?> sameActor = default;
            Option<bool?> selfApproved = default;

            // Each pass advances one token; nested values handed to JsonSerializer are consumed
            // whole inside their case, so the loop resumes after them.
            while (utf8JsonReader.Read())
            {
                // Ends the loop only on the end token at the starting depth; end tokens of nested
                // objects sit deeper and fall through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips names inside nested values, including those inside the
                // value of an unknown property, so only direct members reach the switch.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value, so every case below starts on the value
                    // token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "no":
                            // An explicit null is kept as a set-but-null Option so the non-null
                            // check below can reject it. GetInt32 throws on a token that is not a
                            // number fitting in Int32.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "projectId":
                            // GetString gives null for a JSON null, which leaves a set-but-null
                            // Option for the later check to reject; a token that is not a string
                            // throws.
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "from":
                            // Parsing uses the serializer options rather than FromFormat, so the
                            // accepted date text depends on how those options handle DateOnly.
                            from = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "to":
                            to = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            // The enum text is turned into IpcStatus by whatever converter the
                            // options supply; a JSON null yields a set-but-null Option.
                            status = new Option<IpcStatus?>(JsonSerializer.Deserialize<IpcStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "asOf":
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "chain":
                            // Lists and nested models are deserialized recursively with the same
                            // options, so their own converters and checks apply.
                            chain = new Option<List<ApprovalStep>?>(JsonSerializer.Deserialize<List<ApprovalStep>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "signatures":
                            signatures = new Option<List<SignatureSlot>?>(JsonSerializer.Deserialize<List<SignatureSlot>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rules":
                            rules = new Option<IpcRules?>(JsonSerializer.Deserialize<IpcRules?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "prev":
                            prev = new Option<IpcLayer?>(JsonSerializer.Deserialize<IpcLayer?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "cur":
                            cur = new Option<IpcLayer?>(JsonSerializer.Deserialize<IpcLayer?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "cum":
                            cum = new Option<IpcLayer?>(JsonSerializer.Deserialize<IpcLayer?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lines":
                            lines = new Option<List<IpcLine>?>(JsonSerializer.Deserialize<List<IpcLine>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "collected":
                            // Read the same way as projectId, so a null here is also caught by the
                            // non-null checks.
                            collected = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rejections":
                            rejections = new Option<List<IpcRejection>?>(JsonSerializer.Deserialize<List<IpcRejection>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lock":
                            // The JSON key "lock" fills varLock; a null value is accepted and
                            // kept.
                            varLock = new Option<Lock?>(JsonSerializer.Deserialize<Lock?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "settles":
                            // Read like no: a null is kept as set-but-null, but this property may
                            // also be absent.
                            settles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "beforeCommencement":
                            beforeCommencement = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            allowed = new Option<Allowed?>(JsonSerializer.Deserialize<Allowed?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sameActor":
                            // GetBoolean throws unless the token is true or false; null is kept
                            // for the later check.
                            sameActor = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "selfApproved":
                            selfApproved = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown names are ignored, and their value tokens are skipped by the
                        // depth test on later passes. A repeated name overwrites the earlier
                        // value.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run first. The seventeen properties from no through breach must
            // appear even when null, while settles through selfApproved may be left out. Failures
            // surface as ArgumentException, not JsonException.
            if (!no.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(no));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(projectId));

            if (!from.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(from));

            if (!to.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(to));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(status));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(asOf));

            if (!chain.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(chain));

            if (!signatures.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(signatures));

            if (!rules.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(rules));

            if (!prev.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(prev));

            if (!cur.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(cur));

            if (!cum.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(cum));

            if (!lines.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(lines));

            if (!collected.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(collected));

            if (!rejections.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(rejections));

            // lock and breach must appear but have no non-null check below, so an explicit null
            // for either is carried into the model.
            if (!varLock.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(varLock));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class IpcDetail.", nameof(breach));

            // Null checks cover every property that was read except lock and breach. A required
            // one must not be null, and an optional one that was sent must carry a value, so
            // "settles": null fails while omitting settles passes.
            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class IpcDetail.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class IpcDetail.");

            if (from.IsSet && from.Value == null)
                throw new ArgumentNullException(nameof(from), "Property is not nullable for class IpcDetail.");

            if (to.IsSet && to.Value == null)
                throw new ArgumentNullException(nameof(to), "Property is not nullable for class IpcDetail.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class IpcDetail.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class IpcDetail.");

            if (chain.IsSet && chain.Value == null)
                throw new ArgumentNullException(nameof(chain), "Property is not nullable for class IpcDetail.");

            if (signatures.IsSet && signatures.Value == null)
                throw new ArgumentNullException(nameof(signatures), "Property is not nullable for class IpcDetail.");

            if (rules.IsSet && rules.Value == null)
                throw new ArgumentNullException(nameof(rules), "Property is not nullable for class IpcDetail.");

            if (prev.IsSet && prev.Value == null)
                throw new ArgumentNullException(nameof(prev), "Property is not nullable for class IpcDetail.");

            if (cur.IsSet && cur.Value == null)
                throw new ArgumentNullException(nameof(cur), "Property is not nullable for class IpcDetail.");

            if (cum.IsSet && cum.Value == null)
                throw new ArgumentNullException(nameof(cum), "Property is not nullable for class IpcDetail.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class IpcDetail.");

            if (collected.IsSet && collected.Value == null)
                throw new ArgumentNullException(nameof(collected), "Property is not nullable for class IpcDetail.");

            if (rejections.IsSet && rejections.Value == null)
                throw new ArgumentNullException(nameof(rejections), "Property is not nullable for class IpcDetail.");

            // From here on the properties are optional: these checks fire only when the key
            // appeared.
            if (settles.IsSet && settles.Value == null)
                throw new ArgumentNullException(nameof(settles), "Property is not nullable for class IpcDetail.");

            if (beforeCommencement.IsSet && beforeCommencement.Value == null)
                throw new ArgumentNullException(nameof(beforeCommencement), "Property is not nullable for class IpcDetail.");

            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new ArgumentNullException(nameof(archivedAt), "Property is not nullable for class IpcDetail.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class IpcDetail.");

            if (sameActor.IsSet && sameActor.Value == null)
                throw new ArgumentNullException(nameof(sameActor), "Property is not nullable for class IpcDetail.");
            if (selfApproved.IsSet && selfApproved.Value == null)
                throw new ArgumentNullException(nameof(selfApproved), "Property is not nullable for class IpcDetail.");

            // Required values are unwrapped to plain types after the checks above guarantee they
            // exist. The six optional ones are passed as Option wrappers, so whether each was
            // present reaches the constructor.
            return new IpcDetail(no.Value!.Value, projectId.Value!, from.Value!.Value!, to.Value!.Value!, status.Value!.Value!, asOf.Value!.Value!, chain.Value!, signatures.Value!, rules.Value!, prev.Value!, cur.Value!, cum.Value!, lines.Value!, collected.Value!, rejections.Value!, varLock.Value!, breach.Value!, settles, beforeCommencement, archivedAt, allowed, sameActor, selfApproved);
        }

        /// <summary>
        /// Serializes a <see cref="IpcDetail" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IpcDetail ipcDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only frames the object; WriteProperties writes members without braces and
            // needs an object already opened.
            writer.WriteStartObject();

            WriteProperties(writer, ipcDetail, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="IpcDetail" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcDetail ipcDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            // All reference-typed required members are checked before anything is written, so a
            // failure here leaves no members from this method in the writer.
            if (ipcDetail.ProjectId == null)
                throw new ArgumentNullException(nameof(ipcDetail.ProjectId), "Property is required for class IpcDetail.");

            if (ipcDetail.Chain == null)
                throw new ArgumentNullException(nameof(ipcDetail.Chain), "Property is required for class IpcDetail.");

            if (ipcDetail.Signatures == null)
                throw new ArgumentNullException(nameof(ipcDetail.Signatures), "Property is required for class IpcDetail.");

            if (ipcDetail.Rules == null)
                throw new ArgumentNullException(nameof(ipcDetail.Rules), "Property is required for class IpcDetail.");

            if (ipcDetail.Prev == null)
                throw new ArgumentNullException(nameof(ipcDetail.Prev), "Property is required for class IpcDetail.");

            if (ipcDetail.Cur == null)
                throw new ArgumentNullException(nameof(ipcDetail.Cur), "Property is required for class IpcDetail.");

            if (ipcDetail.Cum == null)
                throw new ArgumentNullException(nameof(ipcDetail.Cum), "Property is required for class IpcDetail.");

            if (ipcDetail.Lines == null)
                throw new ArgumentNullException(nameof(ipcDetail.Lines), "Property is required for class IpcDetail.");

            if (ipcDetail.Collected == null)
                throw new ArgumentNullException(nameof(ipcDetail.Collected), "Property is required for class IpcDetail.");

            if (ipcDetail.Rejections == null)
                throw new ArgumentNullException(nameof(ipcDetail.Rejections), "Property is required for class IpcDetail.");

            // Allowed may be absent, but once its Option is set it must hold a value.
            if (ipcDetail.AllowedOption.IsSet && ipcDetail.Allowed == null)
                throw new ArgumentNullException(nameof(ipcDetail.Allowed), "Property is required for class IpcDetail.");

            // No, From, To, Status and AsOf are value-typed and written without checks; the dates
            // use the format properties with the invariant culture.
            writer.WriteNumber("no", ipcDetail.No);

            writer.WriteString("projectId", ipcDetail.ProjectId);

            writer.WriteString("from", ipcDetail.From.ToString(FromFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("to", ipcDetail.To.ToString(ToFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The status text comes from IpcStatusValueConverter rather than the serializer
            // options used for reading.
            string? statusRawValue = IpcStatusValueConverter.ToJsonValue(ipcDetail.Status);
            writer.WriteString("status", statusRawValue);
            writer.WriteString("asOf", ipcDetail.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Each nested member is written as a name followed by a value serialized with the
            // caller's options, which keeps any registered converters in play.
            writer.WritePropertyName("chain");
            JsonSerializer.Serialize(writer, ipcDetail.Chain, jsonSerializerOptions);
            writer.WritePropertyName("signatures");
            JsonSerializer.Serialize(writer, ipcDetail.Signatures, jsonSerializerOptions);
            writer.WritePropertyName("rules");
            JsonSerializer.Serialize(writer, ipcDetail.Rules, jsonSerializerOptions);
            writer.WritePropertyName("prev");
            JsonSerializer.Serialize(writer, ipcDetail.Prev, jsonSerializerOptions);
            writer.WritePropertyName("cur");
            JsonSerializer.Serialize(writer, ipcDetail.Cur, jsonSerializerOptions);
            writer.WritePropertyName("cum");
            JsonSerializer.Serialize(writer, ipcDetail.Cum, jsonSerializerOptions);
            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, ipcDetail.Lines, jsonSerializerOptions);
            // Written as a plain string, matching the GetString read.
            writer.WriteString("collected", ipcDetail.Collected);

            writer.WritePropertyName("rejections");
            JsonSerializer.Serialize(writer, ipcDetail.Rejections, jsonSerializerOptions);
            // lock is always written, either as an object or as an explicit null, which matches
            // Read's rule that it must be present but may be null.
            if (ipcDetail.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, ipcDetail.Lock, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("lock");
            }

            // breach follows the same rule as lock: always present, and null when the model holds
            // none.
            if (ipcDetail.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, ipcDetail.Breach, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("breach");
            }

            // Optional members are written only when their Option is set, so a model read without
            // settles writes no settles back out.
            if (ipcDetail.SettlesOption.IsSet)
                writer.WriteNumber("settles", ipcDetail.SettlesOption.Value!.Value);

            // Uses the same date-only pattern as From and To, so all three share one text shape.
            if (ipcDetail.BeforeCommencementOption.IsSet)
                writer.WriteString("beforeCommencement", ipcDetail.BeforeCommencementOption.Value!.Value.ToString(BeforeCommencementFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (ipcDetail.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", ipcDetail.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Allowed was checked above to be non-null whenever it is set.
            if (ipcDetail.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, ipcDetail.Allowed, jsonSerializerOptions);
            }

            // sameActor and selfApproved follow the same present-only rule as the other optional
            // members.
            if (ipcDetail.SameActorOption.IsSet)
                writer.WriteBoolean("sameActor", ipcDetail.SameActorOption.Value!.Value);

            if (ipcDetail.SelfApprovedOption.IsSet)
                writer.WriteBoolean("selfApproved", ipcDetail.SelfApprovedOption.Value!.Value);
        }
    }
}
