/*
 * Describes one operational event and converts it to and from JSON. OpsEvent holds five required
 * values and six optional ones, and each optional one sits in an Option wrapper so a field that
 * was never given can be told apart from one given as null. OpsEventJsonConverter.Read walks one
 * JSON object, collects each known property into an Option, rejects missing required values and
 * explicit nulls, then calls the constructor. Write emits the required fields first and each
 * optional field only when its Option is set, using the enum value converters for kind, level and
 * source. Validate adds length and range checks that the converter does not apply.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// OpsEvent
    /// </summary>
    public class OpsEvent : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpsEvent" /> class.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructorAttribute]
        public OpsEvent(OpsEventKind kind, OpsEventLevel level, OpsEventSource source, string name, DateTimeOffset at, Option<string> message = default, Option<string> route = default, Option<string> release = default, Option<int?> durationMs = default, Option<decimal?> value = default, Option<Dictionary<string, string>> attrs = default)
        {
            // Required values are stored as given, with no null check on name here, so a null Name
            // is only caught later when WriteProperties runs.
            Kind = kind;
            Level = level;
            Source = source;
            Name = name;
            At = at;
            // Optional arguments keep their Option wrapper, so an argument left at default stays
            // unset and WriteProperties leaves that field out of the JSON. The public setters
            // above always build a new Option, so assigning a property, even to null, marks it
            // set.
            MessageOption = message;
            RouteOption = route;
            ReleaseOption = release;
            DurationMsOption = durationMs;
            ValueOption = value;
            AttrsOption = attrs;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("kind")]
        public OpsEventKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Level
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("level")]
        public OpsEventLevel Level { get; set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("source")]
        public OpsEventSource Source { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Used to track the state of Message
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MessageOption { get; private set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("message")]
        public string Message { get { return this.MessageOption.Value; } set { this.MessageOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Route
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RouteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Route
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("route")]
        public string Route { get { return this.RouteOption.Value; } set { this.RouteOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Release
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ReleaseOption { get; private set; }

        /// <summary>
        /// Gets or Sets Release
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("release")]
        public string Release { get { return this.ReleaseOption.Value; } set { this.ReleaseOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of DurationMs
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DurationMsOption { get; private set; }

        /// <summary>
        /// Gets or Sets DurationMs
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("durationMs")]
        public int? DurationMs { get { return this.DurationMsOption.Value; } set { this.DurationMsOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of Value
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> ValueOption { get; private set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("value")]
        public decimal? Value { get { return this.ValueOption.Value; } set { this.ValueOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of Attrs
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Dictionary<string, string>> AttrsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Attrs
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("attrs")]
        public Dictionary<string, string> Attrs { get { return this.AttrsOption.Value; } set { this.AttrsOption = new Option<Dictionary<string, string>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug view. Enums print their C# member names (Perf, not the
            // JSON perf), optional values that read as null print nothing after the label, and
            // Attrs prints the dictionary's type name rather than its entries.
            StringBuilder sb = new StringBuilder();
            sb.Append("class OpsEvent {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Level: ").Append(Level).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Route: ").Append(Route).Append("\n");
            sb.Append("  Release: ").Append(Release).Append("\n");
            sb.Append("  DurationMs: ").Append(DurationMs).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Attrs: ").Append(Attrs).Append("\n");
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
            // Name (string) maxLength
            if (this.Name != null && this.Name.Length > 100)
            {
                // Reached only for a Name longer than 100 characters. A Name of exactly 100 passes
                // because the test is strictly greater than, and a null Name is skipped by both
                // Name checks.
                yield return new ValidationResult("Invalid value for Name, length must be less than 100.", new [] { "Name" });
            }

            // Name (string) minLength
            if (this.Name != null && this.Name.Length < 1)
            {
                // Only the empty string reaches here, since a length below 1 means length 0, so a
                // one-character Name is accepted.
                yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
            }

            // Message (string) maxLength
            if (this.Message != null && this.Message.Length > 500)
            {
                // Message, Route and Release share this pattern: null is skipped and only a length
                // above the limit fails, so a 500-character Message still passes.
                yield return new ValidationResult("Invalid value for Message, length must be less than 500.", new [] { "Message" });
            }

            // Route (string) maxLength
            if (this.Route != null && this.Route.Length > 200)
            {
                // A 201-character Route is the shortest that fails.
                yield return new ValidationResult("Invalid value for Route, length must be less than 200.", new [] { "Route" });
            }

            // Release (string) maxLength
            if (this.Release != null && this.Release.Length > 40)
            {
                // Release allows up to 40 characters, and 41 produces this result.
                yield return new ValidationResult("Invalid value for Release, length must be less than 40.", new [] { "Release" });
            }

            // DurationMs (int?) maximum
            if(this.DurationMsOption.IsSet && this.DurationMs > (int?)3600000)
            {
                // The range checks run only when the field was set. If it was set to null, the
                // lifted comparison with null is false, so neither DurationMs result is produced.
                // The value 3600000 itself passes.
                yield return new ValidationResult("Invalid value for DurationMs, must be a value less than or equal to 3600000.", new [] { "DurationMs" });
            }

            // DurationMs (int?) minimum
            if(this.DurationMsOption.IsSet && this.DurationMs < (int?)0)
            {
                // A negative duration such as -1 fails, and zero is allowed by the inclusive lower
                // bound.
                yield return new ValidationResult("Invalid value for DurationMs, must be a value greater than or equal to 0.", new [] { "DurationMs" });
            }

            // Results are yielded lazily, so no check runs until the caller enumerates. Kind,
            // Level, Source, At, Value and Attrs have no checks here.
            yield break;
        }
    }

    /// <summary>
    /// A Type for handling the deserialization and serialization of the model
    /// </summary>
    /// <seealso cref="OpsEvent"/>
    public class OpsEventJsonConverter : global::System.Text.Json.Serialization.JsonConverter<OpsEvent>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Initializes a new instance of the <see cref="OpsEventJsonConverter"/> class.
        /// </summary>
        public OpsEventJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="OpsEvent"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        /// <exception cref="global::System.ArgumentException"></exception>
        /// <exception cref="global::System.ArgumentNullException"></exception>
        public override OpsEvent Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks the object being read. The loop below stops at the end
            // token back at this depth and treats only property names exactly one level deeper as
            // fields of this event.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a bare string or a null token,
            // is rejected before any reading.
            if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
                throw new global::System.Text.Json.JsonException();

            // Remembers whether an object or an array was opened, so the loop knows which end
            // token closes it.
            global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
            // Each field starts as a default Option, which Read treats as not seen, and the
            // required checks after the loop depend on that. The enum fields use nullable types so
            // that a JSON null can be recorded and then reported.
            Option<OpsEventKind?> kind = default;
            Option<OpsEventLevel?> level = default;
            Option<OpsEventSource?> source = default;
            Option<string> name = default;
            Option<DateTimeOffset?> at = default;
            Option<string> message = default;
            Option<string> route = default;
            Option<string> release = default;
            Option<int?> durationMs = default;
            Option<decimal?> value = default;
            Option<Dictionary<string, string>> attrs = default;
        
            // Every token is read in order, including those inside nested values of unknown
            // properties. The depth test below keeps their inner property names from being taken
            // for event fields.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Take an unrecognised property whose value is an object with its own name key.
                // The switch ignores the outer key, and the inner name sits two levels deeper, so
                // it fails this test and does not overwrite the event's name.
                if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value so that each case reads the value
                    // token. The cases that call JsonSerializer consume the whole value, nested
                    // objects included.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // Enum fields go through JsonSerializer with the caller's options, so
                            // the converter those options resolve for the nullable enum does the
                            // parsing. OpsEventKindNullableJsonConverter, for instance, maps null
                            // to null and an unknown string to a JsonException.
                            kind = new Option<OpsEventKind?>(JsonSerializer.Deserialize<OpsEventKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "level":
                            level = new Option<OpsEventLevel?>(JsonSerializer.Deserialize<OpsEventLevel?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "source":
                            source = new Option<OpsEventSource?>(JsonSerializer.Deserialize<OpsEventSource?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            // GetString returns null for a JSON null, which the not-nullable check
                            // below turns into an ArgumentNullException. A number or other
                            // non-string token makes GetString throw.
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // The date is read as a non-nullable DateTimeOffset, so a JSON null or
                            // unparseable text fails inside the serializer rather than at the null
                            // check below.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "message":
                            message = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "route":
                            route = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "release":
                            release = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "durationMs":
                            // A JSON null is kept as a set-but-null Option rather than read as a
                            // number, so it reaches the not-nullable check. A number with a
                            // fraction or outside the int range makes GetInt32 throw.
                            durationMs = new Option<int?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "value":
                            // Value follows the same pattern: null is recorded as set, and any
                            // other token is read by GetDecimal.
                            value = new Option<decimal?>(utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        case "attrs":
                            // Deserialize consumes the whole nested object and leaves the reader
                            // on its closing brace, so the loop resumes at the next property.
                            attrs = new Option<Dictionary<string, string>>(JsonSerializer.Deserialize<Dictionary<string, string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored, and the outer loop steps over their
                        // values token by token.
                        default:
                            break;
                    }
                }
            }

            // A missing required field raises ArgumentException naming that field. All five are
            // checked before any null check, so a payload that lacks kind and has a null name
            // reports kind.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class OpsEvent.", nameof(kind));

            if (!level.IsSet)
                throw new ArgumentException("Property is required for class OpsEvent.", nameof(level));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class OpsEvent.", nameof(source));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class OpsEvent.", nameof(name));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class OpsEvent.", nameof(at));

            // A required field that is present as JSON null is a separate failure, reported as
            // ArgumentNullException.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class OpsEvent.");

            if (level.IsSet && level.Value == null)
                throw new ArgumentNullException(nameof(level), "Property is not nullable for class OpsEvent.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class OpsEvent.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class OpsEvent.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class OpsEvent.");

            // Optional fields may be absent, but if present they may not be null. A payload with
            // durationMs set to null is rejected here, while one without durationMs yields an
            // event whose DurationMsOption is unset.
            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class OpsEvent.");
            if (route.IsSet && route.Value == null)
                throw new ArgumentNullException(nameof(route), "Property is not nullable for class OpsEvent.");
            if (release.IsSet && release.Value == null)
                throw new ArgumentNullException(nameof(release), "Property is not nullable for class OpsEvent.");
            if (durationMs.IsSet && durationMs.Value == null)
                throw new ArgumentNullException(nameof(durationMs), "Property is not nullable for class OpsEvent.");
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class OpsEvent.");
            if (attrs.IsSet && attrs.Value == null)
                throw new ArgumentNullException(nameof(attrs), "Property is not nullable for class OpsEvent.");

            // Required values are unwrapped from Option and Nullable, which the checks above leave
            // non-null. Optional ones are passed as their Option wrappers, so the set-or-unset
            // state read from JSON carries into the model.
            return new OpsEvent(kind.Value!.Value!, level.Value!.Value!, source.Value!.Value!, name.Value!, at.Value!.Value!, message, route, release, durationMs, value, attrs);
        }

        /// <summary>
        /// Serializes a <see cref="OpsEvent"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEvent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, OpsEvent opsEvent, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens and closes the object around WriteProperties, which writes only the members,
            // so WriteProperties can also fill an object the caller has already started.
            writer.WriteStartObject();
            WriteProperties(writer, opsEvent, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsEvent"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEvent"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, OpsEvent opsEvent, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Name is required and has no Option wrapper, so null is rejected before anything is
            // written. The enum and date fields are value types and need no check.
            if (opsEvent.Name == null)
                throw new ArgumentNullException(nameof(opsEvent.Name), "Property is required for class OpsEvent.");

            // An optional string or Attrs that was set to null is rejected rather than written as
            // null, which matches Read refusing explicit nulls.
            if (opsEvent.MessageOption.IsSet && opsEvent.Message == null)
                throw new ArgumentNullException(nameof(opsEvent.Message), "Property is required for class OpsEvent.");

            if (opsEvent.RouteOption.IsSet && opsEvent.Route == null)
                throw new ArgumentNullException(nameof(opsEvent.Route), "Property is required for class OpsEvent.");

            if (opsEvent.ReleaseOption.IsSet && opsEvent.Release == null)
                throw new ArgumentNullException(nameof(opsEvent.Release), "Property is required for class OpsEvent.");

            if (opsEvent.AttrsOption.IsSet && opsEvent.Attrs == null)
                throw new ArgumentNullException(nameof(opsEvent.Attrs), "Property is required for class OpsEvent.");

            // Enum values are written as their JSON strings through the value converters, so
            // OpsEventLevel.Warn becomes warn. A numeric value with no matching member makes
            // ToJsonValue throw NotImplementedException.
            string kindRawValue = Talrara.Generated.Model.OpsEventKindValueConverter.ToJsonValue(opsEvent.Kind);
            writer.WriteString("kind", kindRawValue);
            string levelRawValue = Talrara.Generated.Model.OpsEventLevelValueConverter.ToJsonValue(opsEvent.Level);
            writer.WriteString("level", levelRawValue);
            string sourceRawValue = Talrara.Generated.Model.OpsEventSourceValueConverter.ToJsonValue(opsEvent.Source);
            writer.WriteString("source", sourceRawValue);
            writer.WriteString("name", opsEvent.Name);
            // At is formatted with invariant culture as date, T, hours:minutes:seconds and seven
            // fractional digits, followed by the offset. An offset of two hours east ends the text
            // with +02:00.
            writer.WriteString("at", opsEvent.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Optional fields are written only when set, so an unset field is absent from the
            // output rather than present as null.
            if (opsEvent.MessageOption.IsSet)
                writer.WriteString("message", opsEvent.Message);

            if (opsEvent.RouteOption.IsSet)
                writer.WriteString("route", opsEvent.Route);

            if (opsEvent.ReleaseOption.IsSet)
                writer.WriteString("release", opsEvent.Release);

            if (opsEvent.DurationMsOption.IsSet)
                writer.WriteNumber("durationMs", opsEvent.DurationMsOption.Value!.Value!);

            if (opsEvent.ValueOption.IsSet)
                writer.WriteNumber("value", opsEvent.ValueOption.Value!.Value!);

            if (opsEvent.AttrsOption.IsSet)
            {
                // Attrs is written as a nested object through JsonSerializer with the caller's
                // options, so any naming or converter settings in those options apply to the
                // dictionary.
                writer.WritePropertyName("attrs");
                JsonSerializer.Serialize(writer, opsEvent.Attrs, jsonSerializerOptions);
            }
        }
    }
}
