#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// Holds the result of one final-account read as four nullable slots. Each internal constructor
/// fills exactly one slot; the public setters can change that afterwards.
/// </summary>
public class ReadOutcomeCpFinalAccount : IValidatableObject
{
    internal ReadOutcomeCpFinalAccount(ReadOkCpFinalAccount readOkCpFinalAccount)
    {
        ReadOkCpFinalAccount = readOkCpFinalAccount;
    }

    internal ReadOutcomeCpFinalAccount(ReadEmpty readEmpty)
    {
        ReadEmpty = readEmpty;
    }

    internal ReadOutcomeCpFinalAccount(ReadFailed readFailed)
    {
        ReadFailed = readFailed;
    }

    internal ReadOutcomeCpFinalAccount(ReadDenied readDenied)
    {
        ReadDenied = readDenied;
    }

    /// <summary>
    /// Returns a <see cref="KindEnum" />
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Matching is ordinal and case-sensitive. The strings must match KindEnumToJsonValue and
        // the converter's discriminator checks.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        if (value.Equals("ok"))
            return KindEnum.Ok;
        
        // Unknown text throws NotImplementedException. The converter uses the OrDefault variant so
        // it can raise a JsonException instead.
        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }
    
    /// <summary>
    /// Returns a <see cref="KindEnum" />
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        if (value.Equals("ok"))
            return KindEnum.Ok;
        
        // A null result means an unknown kind. A null argument would throw before reaching this
        // line.
        return null;
    }

    /// <summary>
    /// Returns a <see cref="string" />
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        if (value == KindEnum.Denied)
            return "denied";

        if (value == KindEnum.Empty)
            return "empty";

        if (value == KindEnum.Error)
            return "error";

        if (value == KindEnum.Ok)
            return "ok";
        
        // Reached only for values outside 1 to 4, including default(KindEnum), which is 0.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    public ReadOkCpFinalAccount? ReadOkCpFinalAccount { get; set; }

    public ReadEmpty? ReadEmpty { get; set; }

    public ReadFailed? ReadFailed { get; set; }

    public ReadDenied? ReadDenied { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        // No slot contents are printed, so every instance gives the same text.
        sb.Append("class ReadOutcomeCpFinalAccount {\n");
        sb.Append("}\n");
        return sb.ToString();
    }

  /// <summary>
  /// To validate all properties of the instance
  /// </summary>
  /// <param name="validationContext">Validation context</param>
  /// <returns>Validation Result</returns>
  IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
  {
    return this.BaseValidate(validationContext);
  }

  /// <summary>
  /// To perform custom validation of the instance parameters
  /// </summary>
  /// <param name="validationContext">Validation context</param>
  /// <returns>Validation Result</returns>
  protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
  {
    // Yields nothing, so validation of this wrapper never fails.
    yield break;
  }

    /// <summary>
    /// Defines Kind
    /// </summary>
    
    public enum KindEnum
    {
        /// <summary>
        /// Enum Denied for value: denied
        /// </summary>
        Denied = 1,

        /// <summary>
        /// Enum Empty for value: empty
        /// </summary>
        Empty = 2,

        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 3,

        /// <summary>
        /// Enum Ok for value: ok
        /// </summary>
        Ok = 4
    }

}
