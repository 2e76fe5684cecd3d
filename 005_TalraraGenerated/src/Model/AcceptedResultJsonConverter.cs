/*
 * Converts AcceptedResult to and from JSON by hand. Read walks the reader token by token and keeps
 * the one boolean in an Option, so a missing key can be told apart from an explicit null. It
 * checks both cases before calling the constructor. Write opens and closes the object and leaves
 * the property itself to WriteProperties.
 */
namespace Talrara.Generated.Model;

#pragma warning disable CS8618, CS0618

/// <summary>
/// A Json converter for type <see cref="AcceptedResult" />
/// </summary>
public class AcceptedResultJsonConverter : System.Text.Json.Serialization.JsonConverter<AcceptedResult>
{
    /// <summary>
    /// Deserializes json to <see cref="AcceptedResult" />
    /// </summary>
    public override AcceptedResult Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; for {"accepted":true} at top level this is 0, its property
        // name sits at 1 and the closing brace is back at 0.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<bool?> accepted = default;

        // Loops until the end token at the starting depth; property names deeper than one level,
        // such as those inside an unknown nested object, have no effect.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value; a JSON null is stored as a set but null Option, and any
                // other non-boolean token makes GetBoolean throw.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "accepted":
                        accepted = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing key and an explicit null fail with different exception types; input that began
        // with an array holds no property names at this level and always fails here.
        if (!accepted.IsSet)
            throw new System.ArgumentException("Property is required for class AcceptedResult.", nameof(accepted));

        if (accepted.IsSet && accepted.Value is null)
            throw new System.ArgumentNullException(nameof(accepted), "Property is not nullable for class AcceptedResult.");

        return new AcceptedResult(accepted.Value.Value);
    }

    /// <summary>
    /// Serializes a <see cref="AcceptedResult" />
    /// </summary>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, AcceptedResult acceptedResult, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties writes no braces, so it can also be used where the object is already
        // open.
        WriteProperties(writer, acceptedResult, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AcceptedResult" />
    /// </summary>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, AcceptedResult acceptedResult, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            writer.WriteBoolean("accepted", acceptedResult.Accepted);
    }
}
