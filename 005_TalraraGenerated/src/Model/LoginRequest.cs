namespace Talrara.Generated.Model;

/// <summary>
/// AuthController.LoginRequest
/// </summary>
public class LoginRequest : global::System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LoginRequest" /> class.
    /// </summary>
    /// <param name="email"></param>
    /// <param name="password"></param>
    /// <param name="deviceId"> (optional)</param>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public LoginRequest(string email, string password, global::Talrara.Generated.Client.Option<string> deviceId = default)
    {
        // deviceId defaults to an unset Option, so omitting it means the field is left out of
        // JSON, not sent as null.
        Email = email;
        Password = password;
        // Setting DeviceId later through the property marks the Option as set, even when the value
        // assigned is null.
        DeviceIdOption = deviceId;
    }

    /// <summary>
    /// Gets or Sets Email
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("email")]
    public string Email { get; set; }

    /// <summary>
    /// Gets or Sets Password
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("password")]
    public string Password { get; set; }

    /// <summary>
    /// Used to track the state of DeviceId
    /// </summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public global::Talrara.Generated.Client.Option<string> DeviceIdOption { get; private set; }

    /// <summary>
    /// Gets or Sets DeviceId
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("deviceId")]
    public string DeviceId { get { return this.DeviceIdOption!.Value!; } set { this.DeviceIdOption = new global::Talrara.Generated.Client.Option<string>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class LoginRequest {\n");
        sb.Append("  Email: ").Append(Email).Append('\n');
        sb.Append("  Password: ").Append(Password).Append('\n');
        // Reading DeviceId when it was never set returns the default of the unset Option rather
        // than throwing.
        sb.Append("  DeviceId: ").Append(DeviceId).Append('\n');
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
        // Eight characters pass; only seven or fewer are rejected, though the message says
        // "greater than 8". Email has no rule here.
        if (Password != null && Password.Length < 8)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Password, length must be greater than 8.", ["Password"]);
        }

        yield break;
    }
}
