using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// REST access + refresh token pair. Both tokens identify the same immutable &#x60;sub&#x60; (WhatsApp E.164). Refresh tokens are single-use — reusing a revoked refresh token invalidates every non-revoked token in the same &#x60;auth_sessions&#x60; row (token-family revocation).
/// </summary>
public class TokenPair : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TokenPair" /> class.
    /// </summary>
    /// <param name="accessToken">JWT access token (RS256 signed). Header is &#x60;Authorization: Bearer &lt;accessToken&gt;&#x60;. Lifetime is granted between &#x60;expiresIn&#x60; and &#x60;expiresIn &#x2B; violationSkew&#x60; — clients can rely on a guaranteed grace window after the reported expiry.  Carries claims &#x60;userId&#x60; (= sub), &#x60;sessionId&#x60;, &#x60;jti&#x60; (UUID primary-key of the access row), &#x60;iat&#x60;, &#x60;exp&#x60;.</param>
    /// <param name="refreshToken">Opaque refresh token. Persisted server-side as a hash on the &#x60;refresh_tokens&#x60; row owned by this token&#x27;s &#x60;auth_sessions&#x60; row.  Single-use — successful &#x60;POST /auth/refresh&#x60; issues a new pair and revokes this refresh token. New pair&#x27;s refresh token is bound to the same &#x60;auth_sessions&#x60; row.</param>
    /// <param name="tokenType"></param>
    /// <param name="expiresIn"></param>
    [JsonConstructor]
    public TokenPair(string accessToken, string refreshToken, TokenPair.TokenTypeEnum tokenType, int expiresIn)
    {
        // The constructor stores values unchecked; ExpiresIn below 1 is reported only by Validate.
        AccessToken = accessToken;
        RefreshToken = refreshToken;
        TokenType = tokenType;
        ExpiresIn = expiresIn;
    }

    /// <summary>
    /// Defines TokenType
    /// </summary>
    public enum TokenTypeEnum
    {
        /// <summary>
        /// Enum Bearer for value: Bearer
        /// </summary>
        Bearer = 1
    }

    /// <summary>
    /// Returns a <see cref="TokenTypeEnum"/>
    /// </summary>
    public static TokenTypeEnum TokenTypeEnumFromString(string value)
    {
        // Case-sensitive ordinal match; "bearer" is not accepted.
        if (value.Equals("Bearer"))
            return TokenTypeEnum.Bearer;

        throw new NotImplementedException($"Could not convert value to type TokenTypeEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="TokenPair.TokenTypeEnum?"/>
    /// </summary>
    public static TokenPair.TokenTypeEnum? TokenTypeEnumFromStringOrDefault(string value)
    {
        // Returning null lets the converter treat an unknown token type as a null value.
        if (value.Equals("Bearer"))
            return TokenTypeEnum.Bearer;

        return null;
    }

    /// <summary>
    /// Returns a <see cref="string"/>
    /// </summary>
    public static string TokenTypeEnumToJsonValue(TokenPair.TokenTypeEnum value)
    {
        if (value == TokenTypeEnum.Bearer)
            return "Bearer";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets TokenType
    /// </summary>
    [JsonPropertyName("tokenType")]
    public TokenPair.TokenTypeEnum TokenType { get; set; }

    /// <summary>
    /// JWT access token (RS256 signed). Header is &#x60;Authorization: Bearer &lt;accessToken&gt;&#x60;. Lifetime is granted between &#x60;expiresIn&#x60; and &#x60;expiresIn &#x2B; violationSkew&#x60; — clients can rely on a guaranteed grace window after the reported expiry.  Carries claims &#x60;userId&#x60; (= sub), &#x60;sessionId&#x60;, &#x60;jti&#x60; (UUID primary-key of the access row), &#x60;iat&#x60;, &#x60;exp&#x60;.
    /// </summary>
    /// <value>JWT access token (RS256 signed). Header is &#x60;Authorization: Bearer &lt;accessToken&gt;&#x60;. Lifetime is granted between &#x60;expiresIn&#x60; and &#x60;expiresIn &#x2B; violationSkew&#x60; — clients can rely on a guaranteed grace window after the reported expiry.  Carries claims &#x60;userId&#x60; (= sub), &#x60;sessionId&#x60;, &#x60;jti&#x60; (UUID primary-key of the access row), &#x60;iat&#x60;, &#x60;exp&#x60;.</value>
    [JsonPropertyName("accessToken")]
    public string AccessToken { get; set; }

    /// <summary>
    /// Opaque refresh token. Persisted server-side as a hash on the &#x60;refresh_tokens&#x60; row owned by this token&#x27;s &#x60;auth_sessions&#x60; row.  Single-use — successful &#x60;POST /auth/refresh&#x60; issues a new pair and revokes this refresh token. New pair&#x27;s refresh token is bound to the same &#x60;auth_sessions&#x60; row.
    /// </summary>
    /// <value>Opaque refresh token. Persisted server-side as a hash on the &#x60;refresh_tokens&#x60; row owned by this token&#x27;s &#x60;auth_sessions&#x60; row.  Single-use — successful &#x60;POST /auth/refresh&#x60; issues a new pair and revokes this refresh token. New pair&#x27;s refresh token is bound to the same &#x60;auth_sessions&#x60; row.</value>
    [JsonPropertyName("refreshToken")]
    public string RefreshToken { get; set; }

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
        sb.Append("class TokenPair {\n");
        // Both tokens appear in full in this text, so the output carries credentials.
        sb.Append("  AccessToken: ").Append(AccessToken).Append("\n");
        sb.Append("  RefreshToken: ").Append(RefreshToken).Append("\n");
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
        if (ExpiresIn < (int)1)
        {
            // Zero or a negative lifetime is reported as a result, not thrown; for example 0 gives
            // one result and 1 gives none.
            yield return new ValidationResult("Invalid value for ExpiresIn, must be a value greater than or equal to 1.", new [] { "ExpiresIn" });
        }
    }
}
