namespace Talrara.Generated.Model;

/// <summary>
/// Defines ReadOutcomeCostLineThread
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
public class ReadOutcomeCostLineThread : global::System.ComponentModel.DataAnnotations.IValidatableObject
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
    /// Returns a <see cref="KindEnum"/> by parsing a <see cref="string"/>
    /// </summary>
    /// <param name="value"><see cref="string"/> value used during parsing.</param>
    /// <returns>A <see cref="KindEnum"/></returns>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
    public static ReadOutcomeCostLineThread.KindEnum KindEnumFromString(string value)
    {
        // Ordinal, case-sensitive match on each kind. Any other text throws instead of returning
        // null.
        if (value.Equals("denied"))
            return ReadOutcomeCostLineThread.KindEnum.Denied;
        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/> by parsing a <see cref="string"/>, or a default value if the deserialization fails
    /// </summary>
    /// <param name="value"><see cref="string"/> value used during parsing.</param>
    /// <returns>A <see cref="KindEnum"/></returns>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
    public static ReadOutcomeCostLineThread.KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // The same match as KindEnumFromString, but unknown text gives null so the caller can
        // decide what error to raise.
        if (value.Equals("denied"))
            return ReadOutcomeCostLineThread.KindEnum.Denied;
        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="KindEnum"/> to the json value
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>A json value as a <see cref="string"/>.</returns>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OpenApi.CSharpGenerator", "1.9.4.2025-11-24d")]
    public static string KindEnumToJsonValue(ReadOutcomeCostLineThread.KindEnum value)
    {
        // Any numeric value cast to KindEnum that names no member throws.
        if (value == ReadOutcomeCostLineThread.KindEnum.Denied)
            return "denied";

        if (value == KindEnum.Ok)
            return "ok";

        if (value == KindEnum.Empty)
            return "empty";

        if (value == KindEnum.Error)
            return "error";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLineThread" /> class with the 1st type of oneOf
    /// </summary>
    /// <param name="readOkCostLineThread"></param>
    internal ReadOutcomeCostLineThread(ReadOkCostLineThread readOkCostLineThread)
    {
        // Each internal constructor sets exactly one of the four variant properties. The setters
        // are public, so callers can still set more than one afterwards.
        ReadOkCostLineThread = readOkCostLineThread;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLineThread" /> class with the 2nd type of oneOf
    /// </summary>
    /// <param name="readEmpty"></param>
    internal ReadOutcomeCostLineThread(ReadEmpty readEmpty)
    {
        ReadEmpty = readEmpty;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLineThread" /> class with the 3rd type of oneOf
    /// </summary>
    /// <param name="readFailed"></param>
    internal ReadOutcomeCostLineThread(ReadFailed readFailed)
    {
        ReadFailed = readFailed;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="ReadOutcomeCostLineThread" /> class with the 4th type of oneOf
    /// </summary>
    /// <param name="readDenied"></param>
    internal ReadOutcomeCostLineThread(ReadDenied readDenied)
    {
        ReadDenied = readDenied;
    }




    /// <summary>
    /// Gets or Sets the actual instance
    /// </summary>
    public ReadOkCostLineThread? ReadOkCostLineThread { get; set; }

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
        // Only the class name is printed. No variant data shows up here.
        global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
        sb.Append("class ReadOutcomeCostLineThread {\n");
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
        // No rules are checked at this level, and the enumeration is always empty.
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
