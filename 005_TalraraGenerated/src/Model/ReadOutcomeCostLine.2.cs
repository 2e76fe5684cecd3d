namespace Talrara.Generated.Model;

/// <summary>
/// Defines ReadOutcomeCostLine
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
public partial class ReadOutcomeCostLine : global::System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Defines Discriminator
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
    public enum KindEnum
    {
        /// <summary>
        /// Enum Denied for denied
        /// </summary>
        Denied = 1,

        /// <summary>
        /// Enum Ok for value: ok
        /// </summary>
        Ok = 2,

        /// <summary>
        /// Enum Empty for value: empty
        /// </summary>
        Empty = 3,

        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 4,
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/> by parsing a <see cref="string"/>, or a default value if the deserialization fails
    /// </summary>
    /// <param name="value"><see cref="string"/> value used during parsing.</param>
    /// <returns>A <see cref="KindEnum"/></returns>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
    public static ReadOutcomeCostLine.KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // Ordinal, case-sensitive match: only the exact kind strings map to a value, and any other
        // text, including different casing, gives null instead of throwing.
        if (value.Equals("denied"))
            return ReadOutcomeCostLine.KindEnum.Denied;
        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLine" /> class with the 1st type of oneOf
    /// </summary>
    /// <param name="readOkCostLine"></param>
    internal ReadOutcomeCostLine(ReadOkCostLine readOkCostLine)
    {
        // Each internal constructor sets exactly one of the four variant properties and leaves the
        // other three null. The setters are public, so callers can still set more than one
        // afterwards.
        ReadOkCostLine = readOkCostLine;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLine" /> class with the 2nd type of oneOf
    /// </summary>
    /// <param name="readEmpty"></param>
    internal ReadOutcomeCostLine(ReadEmpty readEmpty)
    {
        ReadEmpty = readEmpty;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLine" /> class with the 3rd type of oneOf
    /// </summary>
    /// <param name="readFailed"></param>
    internal ReadOutcomeCostLine(ReadFailed readFailed)
    {
        ReadFailed = readFailed;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLine" /> class with the 4th type of oneOf
    /// </summary>
    /// <param name="readDenied"></param>
    internal ReadOutcomeCostLine(ReadDenied readDenied)
    {
        ReadDenied = readDenied;
    }




    /// <summary>
    /// Gets or Sets the actual instance
    /// </summary>
    public ReadOkCostLine? ReadOkCostLine { get; set; }

    /// <summary>
    /// Gets or Sets the actual instance
    /// </summary>
    public ReadEmpty? ReadEmpty { get; set; }

    /// <summary>
    /// Gets or Sets the actual instance
    /// </summary>
    public ReadFailed? ReadFailed { get; set; }

    /// <summary>
    /// Gets or Sets the actual instance
    /// </summary>
    public ReadDenied? ReadDenied { get; set; }



    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Only the class name is printed. No variant data shows up here, so use ToJson to see the
        // content.
        global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
        sb.Append("class ReadOutcomeCostLine {\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// Returns the JSON string presentation of the object
    /// </summary>
    /// <returns>JSON string presentation of the object</returns>
    public string ToJson()
    {
        // The shared client options must contain this type's converter and the variant converters,
        // because the converter's Write method looks them up in these options.
        return global::System.Text.Json.JsonSerializer.Serialize(this, Talrara.Generated.Client.ClientUtils.JsonSerializerOptions);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> global::System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No rules are checked at this level. The call is kept separate so validation can be
        // extended in the partial class.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        yield break;
    }
}
