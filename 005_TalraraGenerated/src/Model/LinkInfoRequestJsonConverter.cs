/*
 * Converts LinkInfoRequest to and from a JSON object holding a single required token string. Read
 * scans the top-level properties of the object, requires token to be present and not null, and
 * builds the request from it. Write opens an object and lets WriteProperties check and write the
 * token. Only presence and nullness are checked here; the token's length is not.
 */
namespace Talrara.Generated.Model;

/// <summary>
/// A custom JsonConverter for the <see cref="LinkInfoRequest"/> class
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
public class LinkInfoRequestJsonConverter : global::System.Text.Json.Serialization.JsonConverter<LinkInfoRequest>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LinkInfoRequestJsonConverter"/> class.
    /// </summary>
    public LinkInfoRequestJsonConverter()
    {
    }

    /// <summary>
    /// Deserializes json to <see cref="LinkInfoRequest"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    /// <exception cref="global::System.ArgumentException"></exception>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public override LinkInfoRequest Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Properties of this object sit one level below this depth: for a root object, the object
        // is at depth 0 and its properties at depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;


        // Read must start on an opening token; a bare string or null throws JsonException.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        global::Talrara.Generated.Client.Option<string> token = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level down are taken, so a token property inside a nested value is
            // ignored.
            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the name to its value token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    // GetString yields null for a JSON null, which is checked below, and throws
                    // InvalidOperationException for a non-string value. A repeated token keeps the
                    // last value.
                    case "token":
                        token = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // An absent token throws ArgumentException; a token given as JSON null throws
        // ArgumentNullException in the next check.
        if (token.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LinkInfoRequest.", nameof(token));

        if (token.IsSet && token.Value == null)
            throw new global::System.ArgumentNullException(nameof(token), "Property is not nullable for class LinkInfoRequest.");

        return new LinkInfoRequest(token.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="LinkInfoRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="linkInfoRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, LinkInfoRequest linkInfoRequest, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, linkInfoRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="LinkInfoRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="linkInfoRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, LinkInfoRequest linkInfoRequest, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The check comes before the write, so a null token throws and no token property is
        // written.
        if (linkInfoRequest.Token == null)
            throw new global::System.ArgumentNullException(nameof(linkInfoRequest.Token), "Property is required for class LinkInfoRequest.");

        writer.WriteString("token", linkInfoRequest.Token);
    }
}
