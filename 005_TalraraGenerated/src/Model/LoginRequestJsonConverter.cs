/*
 * Converts LoginRequest to and from JSON, with email and password required and deviceId optional.
 * Read collects the three top-level properties into Options and rejects a missing or null email or
 * password and a null deviceId. It passes deviceId to the constructor as an Option so its absence
 * carries over. WriteProperties checks the values first and writes deviceId only when that Option
 * is set, so a request read without it is written without it.
 */
namespace Talrara.Generated.Model;

/// <summary>
/// A custom JsonConverter for the <see cref="LoginRequest"/> class
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
public class LoginRequestJsonConverter : global::System.Text.Json.Serialization.JsonConverter<LoginRequest>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LoginRequestJsonConverter"/> class.
    /// </summary>
    public LoginRequestJsonConverter()
    {
    }

    /// <summary>
    /// Deserializes json to <see cref="LoginRequest"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="global::System.Text.Json.JsonException"></exception>
    /// <exception cref="global::System.ArgumentException"></exception>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public override LoginRequest Read(ref global::System.Text.Json.Utf8JsonReader utf8JsonReader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Properties of the object are taken only one level below this depth; for a root object,
        // that is depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;


        // Read must start on an opening token; a bare string or null throws JsonException.
        if (utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != global::System.Text.Json.JsonTokenType.StartArray)
            throw new global::System.Text.Json.JsonException();

        global::System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        global::Talrara.Generated.Client.Option<string> email = default;
        global::Talrara.Generated.Client.Option<string> password = default;
        global::Talrara.Generated.Client.Option<string> deviceId = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == global::System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values are deeper and are ignored, so an unknown nested property
            // cannot set email or password.
            if (utf8JsonReader.TokenType == global::System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the name to its value token.
                utf8JsonReader.Read();

                // Names match exactly; other properties are skipped, and a repeated name keeps its
                // last value.
                switch (propertyName)
                {
                    case "email":
                        // A non-string value makes GetString throw InvalidOperationException, and
                        // a JSON null gives null, which the checks below reject.
                        email = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "password":
                        password = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "deviceId":
                        deviceId = new global::Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Only email and password need to be present; deviceId may be absent.
        if (email.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LoginRequest.", nameof(email));

        if (password.IsSet == false)
            throw new global::System.ArgumentException("Property is required for class LoginRequest.", nameof(password));

        if (email.IsSet && email.Value == null)
            throw new global::System.ArgumentNullException(nameof(email), "Property is not nullable for class LoginRequest.");

        if (password.IsSet && password.Value == null)
            throw new global::System.ArgumentNullException(nameof(password), "Property is not nullable for class LoginRequest.");

        // deviceId may be left out, but if present it must be a string, not null.
        if (deviceId.IsSet && deviceId.Value == null)
            throw new global::System.ArgumentNullException(nameof(deviceId), "Property is not nullable for class LoginRequest.");

        // deviceId is passed as the Option itself, so an unset one leaves DeviceIdOption unset in
        // the model.
        return new LoginRequest(email.Value!, password.Value!, deviceId);
    }

    /// <summary>
    /// Serializes a <see cref="LoginRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="loginRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, LoginRequest loginRequest, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, loginRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="LoginRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="loginRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="global::System.ArgumentNullException"></exception>
    public void WriteProperties(global::System.Text.Json.Utf8JsonWriter writer, LoginRequest loginRequest, global::System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // All checks run before the first write, so a null email or password throws before either
        // is written.
        if (loginRequest.Email == null)
            throw new global::System.ArgumentNullException(nameof(loginRequest.Email), "Property is required for class LoginRequest.");

        if (loginRequest.Password == null)
            throw new global::System.ArgumentNullException(nameof(loginRequest.Password), "Property is required for class LoginRequest.");

        // DeviceId is read only when its Option is set, so an unset deviceId passes this check.
        if (loginRequest.DeviceIdOption.IsSet && loginRequest.DeviceId == null)
            throw new global::System.ArgumentNullException(nameof(loginRequest.DeviceId), "Property is required for class LoginRequest.");

        writer.WriteString("email", loginRequest.Email);

        writer.WriteString("password", loginRequest.Password);

        // An unset deviceId is left out of the object rather than written as null.
        if (loginRequest.DeviceIdOption.IsSet)
            writer.WriteString("deviceId", loginRequest.DeviceId);
    }
}
