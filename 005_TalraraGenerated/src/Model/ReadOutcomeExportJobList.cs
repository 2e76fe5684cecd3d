using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Model;

/// <summary>
/// ReadOutcomeExportJobList
/// </summary>
public class ReadOutcomeExportJobList : IValidatableObject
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
/// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" /> class.
/// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" />class.
/// </summary>
/// <param name="readOkExportJobList"></param>
        internal ReadOutcomeExportJobList(ReadOkExportJobList readOkExportJobList)
{
    // Each constructor sets exactly one variant property and leaves the other three null. The
    // writer relies on this to emit a single variant.
    ReadOkExportJobList = readOkExportJobList;
}

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" />class.
        /// </summary>
        /// <param name="readEmpty"></param>
        internal ReadOutcomeExportJobList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" />class.
        /// </summary>
        /// <param name="readFailed"></param>
        internal ReadOutcomeExportJobList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeExportJobList" />class.
        /// </summary>
        /// <param name="readDenied"></param>
        internal ReadOutcomeExportJobList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

    /// <summary>
    /// Gets or Sets ReadOkExportJobList
    /// </summary>
    public ReadOkExportJobList ReadOkExportJobList { get; set; }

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
        sb.Append("class ReadOutcomeExportJobList {\n");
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
/// A Json converter for type <see cref="ReadOutcomeExportJobList" />
/// </summary>
public class ReadOutcomeExportJobListJsonConverter : JsonConverter<ReadOutcomeExportJobList>
{
    /// <summary>
    /// Returns a ReadOutcomeExportJobList from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override ReadOutcomeExportJobList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks where this object ends. Both loops stop at the
        // matching end token at this depth and skip the closers of nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a null or a scalar, is rejected
        // before any reading.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // The start token type is remembered so that the loops look for the matching kind of end
        // token.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        var kind = new Talrara.Generated.Client.Option<ReadOutcomeExportJobList.KindEnum?>();
        ReadDenied readDenied = null;
        ReadEmpty readEmpty = null;
        ReadFailed readFailed = null;
        ReadOkExportJobList readOkExportJobList = null;

        // Utf8JsonReader is a struct, so this copy scans ahead while the caller's reader stays on
        // the start token.
        Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;
        while (utf8JsonReaderOuter.Read())
        {
            // The loop stops at the closing token of this object. Deeper closing tokens belong to
            // nested values.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth
                    || startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                break;

            // Only direct children of this object are examined. A "kind" inside a nested value is
            // ignored.
            if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
            {
                string localVarJsonPropertyName = utf8JsonReaderOuter.GetString();
                // This steps onto the property value. A non-string value makes GetString throw.
                utf8JsonReaderOuter.Read();

                switch (localVarJsonPropertyName)
                {
                    // The discriminator may follow the payload fields. The look-ahead still finds
                    // it before the variant is chosen.
                    case "kind":
                        string kindRawValue = utf8JsonReaderOuter.GetString();
                        if (kindRawValue?.Equals("denied") == true)
                        {
                            // This copies the untouched outer reader, still on the start token, so
                            // the variant deserializer sees the whole object from its start.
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
                            Utf8JsonReader utf8JsonReaderReadOkExportJobList = utf8JsonReader;
                            readOkExportJobList = System.Text.Json.JsonSerializer.Deserialize<ReadOkExportJobList>(ref utf8JsonReaderReadOkExportJobList, jsonSerializerOptions);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // This pass moves the caller's reader to the closing token, where a converter must leave
        // it when it returns.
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
                            var kindRawValueEnum = ReadOutcomeExportJobList.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindRawValueEnum == null)
                                throw new JsonException();

                            kind = new Talrara.Generated.Client.Option<ReadOutcomeExportJobList.KindEnum?>(kindRawValueEnum);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // A body with no top-level "kind" property, or with "kind": null, ends here with an
        // exception.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ReadOutcomeExportJobList.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeExportJobList.");

        // If several variants were filled, for example through a repeated "kind", the first
        // non-null one in the order denied, empty, error, ok is returned.
        if (readDenied != null)
            return new ReadOutcomeExportJobList(readDenied);

        if (readEmpty != null)
            return new ReadOutcomeExportJobList(readEmpty);

        if (readFailed != null)
            return new ReadOutcomeExportJobList(readFailed);

        if (readOkExportJobList != null)
            return new ReadOutcomeExportJobList(readOkExportJobList);

        // This is reached when no recognised discriminator produced a variant object.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a ReadOutcomeExportJobList
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeExportJobList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, ReadOutcomeExportJobList readOutcomeExportJobList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Variant properties are written flat into this one object, with no wrapper key around
        // them.
        writer.WriteStartObject();

        // The first converter in the options whose CanConvert accepts the variant type is used. If
        // none exists, First throws. If it is of another converter type, the cast throws.
        if (readOutcomeExportJobList.ReadOkExportJobList != null)
            ((ReadOkExportJobListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeExportJobList.ReadOkExportJobList.GetType()))).WriteProperties(writer, readOutcomeExportJobList.ReadOkExportJobList, jsonSerializerOptions);
        if (readOutcomeExportJobList.ReadEmpty != null)
            ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeExportJobList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeExportJobList.ReadEmpty, jsonSerializerOptions);
        if (readOutcomeExportJobList.ReadFailed != null)
            ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeExportJobList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeExportJobList.ReadFailed, jsonSerializerOptions);
        if (readOutcomeExportJobList.ReadDenied != null)
            ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeExportJobList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeExportJobList.ReadDenied, jsonSerializerOptions);

        WriteProperties(writer, readOutcomeExportJobList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Write the properties.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeExportJobList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeExportJobList readOutcomeExportJobList, JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
