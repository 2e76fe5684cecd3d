using System.ComponentModel;

namespace Talrara.Generated.Model;

#pragma warning disable CS8618, CS0618

/// <summary>
/// AccountDeleteRequest
/// </summary>
public class AccountDeleteRequest : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance..
    /// </summary>
    /// <param name="password">password (required).</param>
    /// <param name="confirm">confirm (required).</param>
    /// <param name="code">Required only when the user signed in with OAuth and has not set a local password. (optional).</param>
    [System.Text.Json.Serialization.JsonConstructor]
    public AccountDeleteRequest(string password, string confirm, Talrara.Generated.Client.Option<string?> code = default)
    {
        // The constructor stores the values unchecked. Length rules are enforced only when
        // Validate runs.
        Password = password;
        Confirm = confirm;
        // The Option is kept whole, so a code that was never given stays distinct from one given
        // as null. Assigning Code replaces it with a new option wrapping the value.
        CodeOption = code;
    }

    /// <summary>
    /// Gets or Sets Password
    /// </summary>
    /// <example>MyCurrentP@ss!</example>
    [System.Text.Json.Serialization.JsonPropertyName("password")]
    public string Password { get; set; }

    /// <summary>
    /// Gets or Sets Confirm
    /// </summary>
    /// <example>DELETE</example>
    [System.Text.Json.Serialization.JsonPropertyName("confirm")]
    public string Confirm { get; set; }

    /// <summary>
    /// Used to return the raw <see cref="Code"/>.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Talrara.Generated.Client.Option<string?> CodeOption { get; private set; }

    /// <summary>
    /// Required only when the user signed in with OAuth and has not set a local password.
    /// </summary>
    /// <value>Required only when the user signed in with OAuth and has not set a local password.</value>
    /// <example>Sample deleteCode</example>
    [System.Text.Json.Serialization.JsonPropertyName("code")]
    public string? Code { get { return this.CodeOption.Value; } set { this.CodeOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class AccountDeleteRequest {\n");
        sb.Append("  Password: ").Append(Password).Append("\n");
        sb.Append("  Confirm: ").Append(Confirm).Append("\n");
        sb.Append("  Code: ").Append(Code).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // Password (string) maxLength
        if (this.Password != null && this.Password.Length > 256)
        {
            // Password allows 1 to 256 characters inclusive, so 257 characters fails here. A null
            // password skips both length checks.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Password, length must be less than 256.", [nameof(Password)]);
        }

        // Password (string) minLength
        if (this.Password != null && this.Password.Length < 1)
        {
            // Only the empty string reaches this branch, because a length below 1 means 0.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Password, length must be greater than 1.", [nameof(Password)]);
        }

        // Confirm (string) maxLength
        if (this.Confirm != null && this.Confirm.Length > 64)
        {
            // Confirm allows 1 to 64 characters inclusive, so 65 characters fails.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Confirm, length must be less than 64.", [nameof(Confirm)]);
        }

        // Confirm (string) minLength
        if (this.Confirm != null && this.Confirm.Length < 1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Confirm, length must be greater than 1.", [nameof(Confirm)]);
        }

        // Code (string) maxLength
        if (this.Code != null && this.Code.Length > 20)
        {
            // Code is checked only when not null, so an absent code passes. A given code must have
            // 6 to 20 characters: 5 or 21 fails.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Code, length must be less than 20.", [nameof(Code)]);
        }

        // Code (string) minLength
        if (this.Code != null && this.Code.Length < 6)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Code, length must be greater than 6.", [nameof(Code)]);
        }

        // Each rule yields on its own, so one call can return results for several fields.
        yield break;
    }
}
