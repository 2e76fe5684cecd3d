namespace Talrara.Generated.Model;

/// <summary>
/// InvitationController.LinkInfoRequest
/// </summary>
public class LinkInfoRequest : global::System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LinkInfoRequest" /> class.
    /// </summary>
    /// <param name="token"></param>
    [global::System.Text.Json.Serialization.JsonConstructor]
    public LinkInfoRequest(string token)
    {
        // The constructor does not check length; the 20 to 200 character bounds apply only when
        // Validate is run.
        Token = token;
    }

    /// <summary>
    /// Gets or Sets Token
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("token")]
    public string Token { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("class LinkInfoRequest {\n");
        sb.Append("  Token: ").Append(Token).Append('\n');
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
        // Exactly 200 or exactly 20 characters pass; the messages say "less than" and "greater
        // than" but the tests are inclusive at both ends.
        if (Token != null && Token.Length > 200)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Token, length must be less than 200.", ["Token"]);
        }

        if (Token != null && Token.Length < 20)
        {
            yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Token, length must be greater than 20.", ["Token"]);
        }

        // A null Token yields no result here; null is caught only by the converter on read or
        // write.
        yield break;
    }
}
