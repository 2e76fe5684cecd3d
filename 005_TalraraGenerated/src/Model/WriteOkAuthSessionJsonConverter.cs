/*
 * Converts WriteOkAuthSession to and from JSON with System.Text.Json. Read walks the tokens of one
 * object or array, collects six known properties into Option wrappers, ignores anything else, and
 * then enforces the required and not-nullable rules before calling the six-argument constructor.
 * Write opens an object, hands the members to the public WriteProperties and closes the object.
 * Because WriteProperties is public, another converter can call it to merge these members into an
 * object it has already opened.
 */
#nullable enable
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;
/// <summary>
/// A Json converter for type <see cref="WriteOkAuthSession" />
/// </summary>

public partial class WriteOkAuthSessionJsonConverter : System.Text.Json.Serialization.JsonConverter<WriteOkAuthSession>
{
    /// <summary>
    /// The Json reader implementation
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override WriteOkAuthSession Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the opening token. The loop uses it to find the matching end token
        // and to accept only property names one level deeper, meaning direct members. If the
        // object starts at depth 0, its own names sit at depth 1 and names inside current_actor
        // sit at depth 2.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object start or an array start is accepted; a scalar or null token here throws
        // JsonException naming the token that was found.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException($"Expected StartObject or StartArray token, found {utf8JsonReader.TokenType}.");

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
        // Each local stays at default until its property is read. The checks after the loop use
        // IsSet to tell a missing property from one that was present, possibly with a null value.
        Option<string?> bearerToken = default;
        Option<int> tokenType = default;
        Option<bool> expiresInDays = default;
        Option<float?> mustChangePassword = default;
        Option<ReadCurrentActor?> currentActor = default;
        Option<string?> roleType = default;
        

        // The loop reads token by token, including the contents of unknown properties, until it
        // reaches the end token at the starting depth. It therefore stops on the closing token,
        // which is where System.Text.Json expects a converter to leave the reader.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names at deeper levels, such as those inside a skipped nested value, fail the depth
            // test and are ignored.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This moves onto the value token. The scalar cases below read it in place, and
                // the loop's next Read steps past it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    // A JSON null yields a null string here, so the property counts as set but is
                    // rejected by the not-nullable check after the loop.
                    case "bearer_token":
                        try
                        {
                            bearerToken = new Option<string?>(utf8JsonReader.GetString()!);
                        }
                        catch (System.Text.Json.JsonException)
                        {
                            // The catch still marks bearerToken as set, holding null, so this
                            // failure surfaces as ArgumentNullException rather than as a missing
                            // property.
                            bearerToken = new Option<string?>(default);
                        }
                        break;
                    case "token_type":
                        try
                        {
                            // If the catch below runs, tokenType stays unset and the required
                            // check after the loop throws ArgumentException.
                            tokenType = new Option<int>(utf8JsonReader.GetInt32());
                        }
                        catch (System.Text.Json.JsonException)
                        {
                        }
                        break;
                    case "expires_in_days":
                        try
                        {
                            // expires_in_days is optional. When it is absent, it stays unset and
                            // is passed on as an unset Option rather than causing an error.
                            expiresInDays = new Option<bool>(utf8JsonReader.GetBoolean());
                        }
                        catch (System.Text.Json.JsonException)
                        {
                        }
                        break;
                    case "must_change_password":
                        try
                        {
                            // A JSON null is kept as a set Option holding null, while a number
                            // such as 1.5 is read with GetSingle. must_change_password is required
                            // but nullable, so only its absence is rejected.
                            mustChangePassword = new Option<float?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (float?)null : utf8JsonReader.GetSingle());
                        }
                        catch (System.Text.Json.JsonException)
                        {
                        }
                        break;
                    case "current_actor":
                        // A non-null value is deserialized as ReadCurrentActor with the same
                        // options. That consumes the whole nested object, so the loop resumes
                        // after it. A JSON null is stored as set but null and is rejected below.
                        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                        {
                            currentActor = new Option<ReadCurrentActor?>(System.Text.Json.JsonSerializer.Deserialize<ReadCurrentActor>(ref utf8JsonReader, jsonSerializerOptions));
                        }
                        else
                        {
                            currentActor = new Option<ReadCurrentActor?>(default);
                        }
                        break;
                    // role_type follows the same rules as bearer_token: a null value or a caught
                    // failure both end in ArgumentNullException.
                    case "role_type":
                        try
                        {
                            roleType = new Option<string?>(utf8JsonReader.GetString()!);
                        }
                        catch (System.Text.Json.JsonException)
                        {
                            roleType = new Option<string?>(default);
                        }
                        break;
                    // Unknown names are ignored, and their values, even nested ones, are stepped
                    // over by the loop's later Read calls.
                    default:
                        break;
                }
            }
        }

        // Presence checks run before the null checks. For example, a payload missing both
        // bearer_token and role_type reports bearerToken. expires_in_days gets only a not-null
        // check, and must_change_password gets only a presence check.
        if (!bearerToken.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOkAuthSession.", nameof(bearerToken));

        if (!tokenType.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOkAuthSession.", nameof(tokenType));

        if (expiresInDays.IsSet && expiresInDays.Value == null)
            throw new System.ArgumentNullException(nameof(expiresInDays), "Property is not nullable for class WriteOkAuthSession.");

        if (!mustChangePassword.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOkAuthSession.", nameof(mustChangePassword));

        if (!currentActor.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOkAuthSession.", nameof(currentActor));

        if (!roleType.IsSet)
            throw new System.ArgumentException("Property is required for class WriteOkAuthSession.", nameof(roleType));

        // Present-but-null values are rejected here. Passing these checks is what makes the
        // null-forgiving operators in the constructor call below hold.
        if (bearerToken.IsSet && bearerToken.Value == null)
            throw new System.ArgumentNullException(nameof(bearerToken), "Property is not nullable for class WriteOkAuthSession.");

        if (tokenType.IsSet && tokenType.Value == null)
            throw new System.ArgumentNullException(nameof(tokenType), "Property is not nullable for class WriteOkAuthSession.");

        if (currentActor.IsSet && currentActor.Value == null)
            throw new System.ArgumentNullException(nameof(currentActor), "Property is not nullable for class WriteOkAuthSession.");

        if (roleType.IsSet && roleType.Value == null)
            throw new System.ArgumentNullException(nameof(roleType), "Property is not nullable for class WriteOkAuthSession.");

        // Required values are unwrapped. expiresInDays and mustChangePassword are passed as Option
        // wrappers, so the constructor receives their set state as well as their value.
        return new WriteOkAuthSession(bearerToken.Value!, tokenType.Value, expiresInDays, mustChangePassword, currentActor.Value!, roleType.Value!);
    }

    /// <summary>
    /// The Json writer implementation
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOkAuthSession"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, WriteOkAuthSession writeOkAuthSession, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Write emits the braces itself and leaves the members to WriteProperties, which outer
        // converters can call directly to place these members inside their own object.
        writer.WriteStartObject();

        
        WriteProperties(writer, writeOkAuthSession, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes all properties of <see cref="WriteOkAuthSession"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="writeOkAuthSession"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, WriteOkAuthSession writeOkAuthSession, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
}
