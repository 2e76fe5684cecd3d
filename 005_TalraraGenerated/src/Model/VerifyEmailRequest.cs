/*
 * Carries a token and password pair, with length rules checked through IValidatableObject and a
 * hand-written JSON converter. The converter's Read walks the tokens of one object and records
 * each of the two top-level properties. It then requires both to be present and non-null before
 * calling the constructor. Write and WriteProperties run the other way: they refuse null
 * properties and emit both as JSON strings. Read never calls Validate, so a request read from JSON
 * can still break the length rules until Validate is run.
 */
namespace Talrara.Generated.Model;
using System = global::System;
/// <summary>
/// VerifyEmailRequest
/// </summary>
public class VerifyEmailRequest : global::System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VerifyEmailRequest" /> class.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public VerifyEmailRequest(string token, string password)
    {
        // Stores the arguments without checks; out-of-range lengths are caught only by Validate,
        // and nulls only by WriteProperties.
        Token = token;
        Password = password;
    }


    /// <summary>
    /// Gets or Sets Token
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("token")]
    public string Token { get; set; }

    /// <summary>
    /// Gets or Sets Password
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("password")]
    public string Password { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Appends both values verbatim; a null property appears as nothing after its label.
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class VerifyEmailRequest {\n");
        sb.Append("  Token: ").Append(Token).Append("\n");
        sb.Append("  Password: ").Append(Password).Append("\n");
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
        // Token (string) maxLength
        if (this.Token != null && this.Token.Length > 200)
        {
            // Token passes when its length is 20 to 200 inclusive: 200 characters is accepted, and
            // 201 yields this result. A null Token skips both length checks.
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Token, length must be less than 200.", new [] { "Token" });
        }

        // Token (string) minLength
        if (this.Token != null && this.Token.Length < 20)
        {
            // A 19-character token fails here; the two ranges don't overlap, so at most one Token
            // result is produced.
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Token, length must be greater than 20.", new [] { "Token" });
        }

        // Password (string) maxLength
        if (this.Password != null && this.Password.Length > 256)
        {
            // Password is accepted from 10 to 256 characters inclusive, so 257 characters lands
            // here.
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Password, length must be less than 256.", new [] { "Password" });
        }

        // Password (string) minLength
        if (this.Password != null && this.Password.Length < 10)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Password, length must be greater than 10.", new [] { "Password" });
        }

        // Results are yielded lazily, so the checks run only as the caller enumerates; an empty
        // sequence means the instance passed.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="VerifyEmailRequest" />
/// </summary>
public class VerifyEmailRequestJsonConverter : global::System.Text.Json.Serialization.JsonConverter<VerifyEmailRequest>
{
    /// <summary>
    /// Deserializes json to <see cref="VerifyEmailRequest" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override VerifyEmailRequest Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token identifies the EndObject or EndArray that closes this
        // value, and which property names belong to it rather than to nested objects.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Both an object start and an array start are accepted; anything else, such as a bare
        // string, throws before any reading.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Only the switch below assigns these, and the checks after the loop treat one that was
        // never assigned as missing.
        global::Talrara.Generated.Client.Option<string?> token = default;
        global::Talrara.Generated.Client.Option<string?> password = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names one level below the start token are read. A nested object's
            // names sit deeper and are skipped, and its closing brace also sits deeper, so it
            // doesn't end the loop.
            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value token so that GetString reads the value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "token":
                        // For {"token": null} GetString returns null, so the option is set but
                        // holds null, which the check after the loop rejects; a number here makes
                        // GetString throw.
                        token = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "password":
                        password = new global::Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown properties are ignored; if their value is an object or array, the
                    // loop keeps reading through it.
                    default:
                        break;
                }
            }
        }

        // A missing property throws ArgumentException rather than JsonException, so {"token":
        // "..."} alone fails at the password check.
        if (!token.IsSet)
            throw new global::System.ArgumentException("Property is required for class VerifyEmailRequest.", nameof(token));

        if (!password.IsSet)
            throw new global::System.ArgumentException("Property is required for class VerifyEmailRequest.", nameof(password));

        if (token.IsSet && token.Value == null)
            throw new global::System.ArgumentNullException(nameof(token), "Property is not nullable for class VerifyEmailRequest.");

        if (password.IsSet && password.Value == null)
            throw new global::System.ArgumentNullException(nameof(password), "Property is not nullable for class VerifyEmailRequest.");

        return new VerifyEmailRequest(token.Value!, password.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="VerifyEmailRequest" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="verifyEmailRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, VerifyEmailRequest verifyEmailRequest, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The start of the object is written before WriteProperties checks for nulls, so a null
        // property throws with an object already opened on the writer.
        writer.WriteStartObject();

        WriteProperties(writer, verifyEmailRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="VerifyEmailRequest"/>'s properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="verifyEmailRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, VerifyEmailRequest verifyEmailRequest, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Both null checks run before either string is written, so a null Password leaves no
        // "token" property behind.
        if (verifyEmailRequest.Token == null)
            throw new global::System.ArgumentNullException(nameof(verifyEmailRequest.Token), "Property is required for class VerifyEmailRequest.");

        if (verifyEmailRequest.Password == null)
            throw new global::System.ArgumentNullException(nameof(verifyEmailRequest.Password), "Property is required for class VerifyEmailRequest.");

        writer.WriteString("token", verifyEmailRequest.Token);
        writer.WriteString("password", verifyEmailRequest.Password);
    }
}
