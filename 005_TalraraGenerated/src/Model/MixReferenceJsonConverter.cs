/*
 * Converts MixReference to and from JSON. Read scans the top-level properties of a starting object
 * or array and requires grades and exposures. It lets cementBulkDensity, method and methods be
 * absent, but not null. The optional values reach MixReference still in their Option wrappers, so
 * whether each was present is kept on the object. WriteProperties mirrors this: grades and
 * exposures are always written, while each optional property is written only when its Option is
 * set, so an absent value stays absent when the object is written back.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="MixReference" />
/// </summary>
public class MixReferenceJsonConverter : JsonConverter<MixReference>
{
    /// <summary>
    /// Returns the MixReference from the Json element.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override MixReference Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth is kept so the loop ends at the matching end token and reads only
        // names one level below the start.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<MixGrade>?> grades = default;
        Option<List<MixExposure>?> exposures = default;
        Option<double?> cementBulkDensity = default;
        Option<MixMethod?> method = default;
        Option<List<MixMethodOption>?> methods = default;

        // Unknown names fall to the default case; their value tokens are then walked by this loop
        // and ignored, because nested names are deeper than the depth test allows.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advance to the value token before the switch reads it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "grades":
                        // Lists are read by JsonSerializer with the caller's options, which leaves
                        // the reader on the list's closing bracket for the loop to step past. A
                        // repeated name replaces the earlier list.
                        grades = new Option<List<MixGrade>?>(JsonSerializer.Deserialize<List<MixGrade>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "exposures":
                        exposures = new Option<List<MixExposure>?>(JsonSerializer.Deserialize<List<MixExposure>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "cementBulkDensity":
                        cementBulkDensity = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "method":
                        // Reading the enum relies on whatever converter the options supply for
                        // MixMethod, while writing uses MixMethodValueConverter.
                        method = new Option<MixMethod?>(JsonSerializer.Deserialize<MixMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "methods":
                        methods = new Option<List<MixMethodOption>?>(JsonSerializer.Deserialize<List<MixMethodOption>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Only grades and exposures must be present; the other three may be missing.
        if (!grades.IsSet)
            throw new ArgumentException("Property is required for class MixReference.", nameof(grades));

        if (!exposures.IsSet)
            throw new ArgumentException("Property is required for class MixReference.", nameof(exposures));

        if (grades.IsSet && grades.Value is null)
            throw new ArgumentNullException(nameof(grades), "Property is not nullable for class MixReference.");

        if (exposures.IsSet && exposures.Value is null)
            throw new ArgumentNullException(nameof(exposures), "Property is not nullable for class MixReference.");

        // An optional property may be left out, but one given as JSON null is rejected:
        // {"grades":[],"exposures":[],"method":null} throws ArgumentNullException for method.
        if (cementBulkDensity.IsSet && cementBulkDensity.Value is null)
            throw new ArgumentNullException(nameof(cementBulkDensity), "Property is not nullable for class MixReference.");

        if (method.IsSet && method.Value is null)
            throw new ArgumentNullException(nameof(method), "Property is not nullable for class MixReference.");

        if (methods.IsSet && methods.Value is null)
            throw new ArgumentNullException(nameof(methods), "Property is not nullable for class MixReference.");

        // The optional Options are passed through unchanged rather than unwrapped, which keeps
        // their set state.
        return new MixReference(grades.Value!, exposures.Value!, cementBulkDensity, method, methods);
    }

    /// <summary>
    /// Serializes a <see cref="MixReference" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="mixReference"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        MixReference mixReference,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, mixReference, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="MixReference" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="mixReference"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, MixReference mixReference, JsonSerializerOptions jsonSerializerOptions)
    {
        // The required lists must be non-null. Methods is checked only when its Option is set,
        // since an unset one is not written.
        if (mixReference.Grades == null)
            throw new ArgumentNullException(nameof(mixReference.Grades), "Property is required for class MixReference.");

        if (mixReference.Exposures == null)
            throw new ArgumentNullException(nameof(mixReference.Exposures), "Property is required for class MixReference.");

        if (mixReference.MethodsOption.IsSet && mixReference.Methods == null)
            throw new ArgumentNullException(nameof(mixReference.Methods), "Property is required for class MixReference.");
        writer.WritePropertyName("grades");
        JsonSerializer.Serialize(writer, mixReference.Grades, jsonSerializerOptions);
        writer.WritePropertyName("exposures");
        JsonSerializer.Serialize(writer, mixReference.Exposures, jsonSerializerOptions);

        // Each optional property is written only when its Option is set; an unset one produces no
        // property at all rather than a null.
        if (mixReference.CementBulkDensityOption.IsSet)
            writer.WriteNumber("cementBulkDensity", mixReference.CementBulkDensityOption.Value!.Value);

        if (mixReference.MethodOption.IsSet)
        {
            // The enum becomes its JSON string through MixMethodValueConverter rather than through
            // the serializer options.
            string? methodRawValue = MixMethodValueConverter.ToJsonValue(mixReference.Method!.Value);
            writer.WriteString("method", methodRawValue);
        }

        if (mixReference.MethodsOption.IsSet)
        {
            writer.WritePropertyName("methods");
            JsonSerializer.Serialize(writer, mixReference.Methods, jsonSerializerOptions);
        }
    }
}
