using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Model;

/// <summary>
/// ReadOutcomeDashboard
/// </summary>
public class ReadOutcomeDashboard : IValidatableObject
{

    /// <summary>
    /// Defines Kind
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Denied for value: denied
        /// </summary>
        Denied = 1,

        /// <summary>
        /// Enum Ok for value: ok
        /// </summary>
        Ok = 2,

        /// <summary>
        /// Enum Empty for value: empty
        /// </summary>
        Empty = 3,

        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 4,
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/>
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // The comparison is ordinal and case-sensitive, so "Denied" does not match. A null value
        // throws before any lookup.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/>
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // This matches the same way as KindEnumFromString but returns null for any other string
        // instead of throwing. A null argument still throws.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }

    /// <summary>
    /// Returns a <see cref="string"/>
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // This is the inverse of KindEnumFromString, so "denied" round-trips through both methods.
        if (value == KindEnum.Denied)
            return "denied";

        if (value == KindEnum.Ok)
            return "ok";

        if (value == KindEnum.Empty)
            return "empty";

        if (value == KindEnum.Error)
            return "error";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
/// <summary>
/// Initializes a new instance of the <see cref="ReadOutcomeDashboard" /> class.
/// Initializes a new instance of the <see cref="ReadOutcomeDashboard" />class.
/// </summary>
/// <param name="readOkDashboard"></param>
        internal ReadOutcomeDashboard(ReadOkDashboard readOkDashboard)
{
    // Each constructor sets exactly one variant property and leaves the other three null. The
    // converter relies on this when it picks which variant to write.
    ReadOkDashboard = readOkDashboard;
}

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeDashboard" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeDashboard" />class.
        /// </summary>
        /// <param name="readEmpty"></param>
        internal ReadOutcomeDashboard(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeDashboard" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeDashboard" />class.
        /// </summary>
        /// <param name="readFailed"></param>
        internal ReadOutcomeDashboard(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeDashboard" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeDashboard" />class.
        /// </summary>
        /// <param name="readDenied"></param>
        internal ReadOutcomeDashboard(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

    /// <summary>
    /// Gets or Sets ReadOkDashboard
    /// </summary>
    public ReadOkDashboard ReadOkDashboard { get; set; }

    /// <summary>
    /// Gets or Sets ReadEmpty
    /// </summary>
    public ReadEmpty ReadEmpty { get; set; }

    /// <summary>
    /// Gets or Sets ReadFailed
    /// </summary>
    public ReadFailed ReadFailed { get; set; }

    /// <summary>
    /// Gets or Sets ReadDenied
    /// </summary>
    public ReadDenied ReadDenied { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Only the class name is printed. No variant content appears in the text.
        var sb = new System.Text.StringBuilder();
        sb.Append("class ReadOutcomeDashboard {\n");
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
        // Validation is routed through BaseValidate so that subclasses can extend the checks
        // without reimplementing the interface.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// Override this method instead of Validate if you don't want to change the validation framework
    /// </summary>
    /// <param name="validationContext"></param>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // This yields no results, so every instance passes validation whichever variant is set.
        yield break;
    }
}
/// <summary>
/// A Json converter for type <see cref="ReadOutcomeDashboard" />
/// </summary>
public class ReadOutcomeDashboardJsonConverter : JsonConverter<ReadOutcomeDashboard>
{
    /// <summary>
    /// Returns a ReadOutcomeDashboard from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ReadOutcomeDashboard Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks where this object ends. Both loops stop at the
        // matching end token at this same depth, not at the end tokens of nested objects.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a null or a scalar, is rejected
        // before any reading.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // The start token type is remembered so that the loops look for the matching kind of end
        // token.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        var kind = new Talrara.Generated.Client.Option<ReadOutcomeDashboard.KindEnum?>();
        ReadDenied readDenied = null;
        ReadEmpty readEmpty = null;
        ReadFailed readFailed = null;
        ReadOkDashboard readOkDashboard = null;

        // Utf8JsonReader is a struct, so this assignment copies it. The look-ahead pass reads
        // forward on the copy while the caller's reader stays on the start token.
        Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;
        while (utf8JsonReaderOuter.Read())
        {
            // The loop leaves at the closing token of this object. Tokens that close nested values
            // sit deeper and are skipped.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth
                    || startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                break;

            // Only property names one level below the start token count. A nested "kind" inside a
            // child object is ignored here.
            if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
            {
                string localVarJsonPropertyName = utf8JsonReaderOuter.GetString();
                // This moves from the property name onto its value, so GetString reads the value.
                // A non-string value makes GetString throw.
                utf8JsonReaderOuter.Read();

                switch (localVarJsonPropertyName)
                {
                    // The discriminator can sit anywhere in the object. The look-ahead finds it
                    // even when it comes after the payload fields.
                    case "kind":
                        string kindRawValue = utf8JsonReaderOuter.GetString();
                        if (kindRawValue?.Equals("denied") == true)
                        {
                            // This copies the untouched outer reader, still on the start token, so
                            // the variant deserializer reads the whole object, discriminator
                            // included.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = System.Text.Json.JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = System.Text.Json.JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = System.Text.Json.JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }
                        if (kindRawValue?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkDashboard = utf8JsonReader;
                            readOkDashboard = System.Text.Json.JsonSerializer.Deserialize<ReadOkDashboard>(ref utf8JsonReaderReadOkDashboard, jsonSerializerOptions);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // The second pass advances the caller's reader up to the closing token. A converter must
        // leave the reader there when it returns.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth
                    || startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string localVarJsonPropertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (localVarJsonPropertyName)
                {
                    case "kind":
                        var kindRawValue = utf8JsonReader.GetString();
                        if (kindRawValue != null)
                        {
                            var kindRawValueEnum = ReadOutcomeDashboard.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindRawValueEnum == null)
                                throw new JsonException();

                            kind = new Talrara.Generated.Client.Option<ReadOutcomeDashboard.KindEnum?>(kindRawValueEnum);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // A body with no top-level "kind" property, or with "kind": null, is rejected here.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeDashboard.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeDashboard.");

        // If more than one variant was filled, for example through a repeated "kind", the first
        // non-null one in the order denied, empty, error, ok wins.
        if (readDenied != null)
            return new ReadOutcomeDashboard(readDenied);

        if (readEmpty != null)
            return new ReadOutcomeDashboard(readEmpty);

        if (readFailed != null)
            return new ReadOutcomeDashboard(readFailed);

        if (readOkDashboard != null)
            return new ReadOutcomeDashboard(readOkDashboard);

        // This is reached when no recognised discriminator produced a variant object.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a ReadOutcomeDashboard
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeDashboard"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ReadOutcomeDashboard readOutcomeDashboard, JsonSerializerOptions jsonSerializerOptions)
    {
        // All variant properties are written flat into this single object rather than nested under
        // a wrapper key.
        writer.WriteStartObject();

        // The first registered converter whose CanConvert accepts the variant's type is used. If
        // none is found, First throws. If the match is of another converter type, the cast throws.
        if (readOutcomeDashboard.ReadOkDashboard != null)
            ((ReadOkDashboardJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDashboard.ReadOkDashboard.GetType()))).WriteProperties(writer, readOutcomeDashboard.ReadOkDashboard, jsonSerializerOptions);
        if (readOutcomeDashboard.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDashboard.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeDashboard.ReadEmpty, jsonSerializerOptions);
        if (readOutcomeDashboard.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDashboard.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeDashboard.ReadFailed, jsonSerializerOptions);
        if (readOutcomeDashboard.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeDashboard.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeDashboard.ReadDenied, jsonSerializerOptions);

        WriteProperties(writer, readOutcomeDashboard, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Write the properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeDashboard"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeDashboard readOutcomeDashboard, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
