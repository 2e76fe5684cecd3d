namespace Talrara.Generated.Model;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

/// <summary>
/// Issued access token response: the token text, its scheme, which can only be Bearer, and its
/// lifetime in ExpiresIn.
/// </summary>
public class NotifyAccess : IValidatableObject
{

    public enum TokenTypeEnum
    {
        /// <summary>
        /// Enum Bearer for value: Bearer
        /// </summary>
        Bearer = 1,
    }

    /// <summary>
    /// Strict parse; matching is case-sensitive, so "bearer" throws, and null throws
    /// NullReferenceException.
    /// </summary>
    public static TokenTypeEnum TokenTypeEnumFromString(string value)
    {
        if (value.Equals("Bearer"))
            return TokenTypeEnum.Bearer;
        throw new NotImplementedException("Could not convert value to type TokenTypeEnum: '" + value + "'");
    }

    /// <summary>
    /// Lenient parse returning null for any scheme except "Bearer".
    /// </summary>
    public static TokenTypeEnum? TokenTypeEnumFromStringOrDefault(string value)
    {
        if (value.Equals("Bearer"))
            return TokenTypeEnum.Bearer;
        return null;
    }

    /// <summary>
    /// Writes the capitalised "Bearer" back; an out-of-range cast value throws.
    /// </summary>
    public static string TokenTypeEnumToJsonValue(TokenTypeEnum value)
    {
        if (value == TokenTypeEnum.Bearer)
            return "Bearer";
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets TokenType
    /// </summary>
    [JsonPropertyName("tokenType")]
    public TokenTypeEnum TokenType { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyAccess" /> class.
    /// </summary>
    /// <param name="accessToken"></param>
    /// <param name="tokenType"></param>
    /// <param name="expiresIn"></param>
    [JsonConstructor]
    public NotifyAccess(string accessToken, TokenTypeEnum tokenType, int expiresIn)
    {
        // No checks run here; a zero or negative lifetime is only reported by Validate.
        AccessToken = accessToken;
        TokenType = tokenType;
        ExpiresIn = expiresIn;
    }

    /// <summary>
    /// Gets or Sets AccessToken
    /// </summary>
    [JsonPropertyName("accessToken")]
    public string AccessToken { get; set; }

    /// <summary>
    /// Gets or Sets ExpiresIn
    /// </summary>
    [JsonPropertyName("expiresIn")]
    public int ExpiresIn { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class NotifyAccess {\n");
        // The output includes the raw token, so the resulting string exposes it wherever it is
        // logged.
        sb.Append("  AccessToken: ").Append(AccessToken).Append("\n");
        sb.Append("  TokenType: ").Append(TokenType).Append("\n");
        sb.Append("  ExpiresIn: ").Append(ExpiresIn).Append("\n");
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
        // ExpiresIn (int) minimum
        if (ExpiresIn < 1)
        {
            // Zero and negative values fail; 1 is the smallest accepted lifetime. AccessToken gets
            // no length or null check here.
            yield return new ValidationResult("Invalid value for ExpiresIn, must be a value greater than or equal to 1.", [ "ExpiresIn" ]);
        }
    }
}
