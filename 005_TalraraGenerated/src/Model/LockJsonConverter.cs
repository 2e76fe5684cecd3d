/*
 * Converts the Lock model to and from JSON. Read collects the reason, at, by and correction
 * properties of one object into Options, then requires each to be present and not null before
 * calling the Lock constructor. The at and correction values are parsed by JsonSerializer with the
 * caller's options. WriteProperties checks the reference-typed members, then writes the date as
 * text in AtFormat and the correction through JsonSerializer.
 */
namespace Talrara.Generated.Model;

/// <summary>
/// A custom JsonConverter for the <see cref="Lock"/> class
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
public class LockJsonConverter : global::System.Text.Json.Serialization.JsonConverter<Lock>
{
    /// <summary>
    /// Gets or sets the datetime format used when serializing and deserializing the property At
    /// </summary>
    public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Initializes a new instance of the <see cref="LockJsonConverter"/> class.
    /// </summary>
    public LockJsonConverter()
    {
    }

    /// <summary>
    /// Deserializes json to <see cref="Lock"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    /// <exception cref="global::System.ArgumentException"></exception>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public override Lock Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Properties of the object are taken only one level below this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;


        // Read must start on an opening token; otherwise it throws JsonException.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        global::Talrara.Generated.Client.Option<string> reason = default;
        // Kept as a nullable DateOnly inside the Option; the constructor call unwraps both layers.
        global::Talrara.Generated.Client.Option<global::System.DateOnly?> at = default;
        global::Talrara.Generated.Client.Option<string> by = default;
        global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.Correction> correction = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values, such as fields of the correction object, are deeper and
            // are skipped here.
            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the name to its value token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "reason":
                        reason = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "at":
                        // The date is parsed by JsonSerializer with the caller's options, not with
                        // AtFormat, which only writing uses.
                        at = new global::Talrara.Generated.Client.Option<global::System.DateOnly?>(global::System.Text.Json.JsonSerializer.Deserialize<global::System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "by":
                        by = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "correction":
                        // Correction is read through JsonSerializer, so any converter for it
                        // registered in the options applies. The reader is left on the object's
                        // closing token, which the next loop Read steps past.
                        correction = new global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.Correction>(global::System.Text.Json.JsonSerializer.Deserialize<global::Talrara.Generated.Model.Correction>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    default:
                        break;
                }
            }
        }

        // All four properties are required; the first absent one, in this order, throws
        // ArgumentException.
        if (reason.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class Lock.", nameof(reason));

        if (at.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class Lock.", nameof(at));

        if (by.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class Lock.", nameof(by));

        if (correction.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class Lock.", nameof(correction));

        // A property that is present but null throws ArgumentNullException.
        if (reason.IsSet && reason.Value == null)
            throw new global::System.ArgumentNullException(nameof(reason), "Property is not nullable for class Lock.");

        if (at.IsSet)
            if (at.Value == null)
                throw new global::System.ArgumentNullException(nameof(at), "Property is not nullable for class Lock.");

        if (by.IsSet && by.Value == null)
            throw new global::System.ArgumentNullException(nameof(by), "Property is not nullable for class Lock.");

        if (correction.IsSet && correction.Value == null)
            throw new global::System.ArgumentNullException(nameof(correction), "Property is not nullable for class Lock.");

        // at is unwrapped from the Option and from DateOnly? after the checks above proved it set.
        return new Lock(reason.Value!, at.Value!.Value!, by.Value!, correction.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="Lock"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="varLock"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, Lock varLock, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, varLock, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="Lock"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="varLock"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, Lock varLock, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // At is a DateOnly value and needs no check. The three reference members are checked
        // before anything is written.
        if (varLock.Reason == null)
            throw new global::System.ArgumentNullException(nameof(varLock.Reason), "Property is required for class Lock.");

        if (varLock.By == null)
            throw new global::System.ArgumentNullException(nameof(varLock.By), "Property is required for class Lock.");

        if (varLock.Correction == null)
            throw new global::System.ArgumentNullException(nameof(varLock.Correction), "Property is required for class Lock.");

        writer.WriteString("reason", varLock.Reason);

        // AtFormat gives a four-digit year, two-digit month and two-digit day joined by literal
        // hyphens. Invariant culture keeps the output the same whatever the current culture is.
        writer.WriteString("at", varLock.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

        writer.WriteString("by", varLock.By);

        // The name is written first, then JsonSerializer writes the Correction value under it with
        // the same options.
        writer.WritePropertyName("correction");
        global::System.Text.Json.JsonSerializer.Serialize(writer, varLock.Correction, jsonSerializerOptions);
    }
}
