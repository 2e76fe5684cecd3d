#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// Holds the result of one variation-list read as four nullable slots. Each internal constructor
/// fills exactly one slot; the public setters can change that afterwards.
/// </summary>
public class ReadOutcomeCpVariationList : IValidatableObject
{
    internal ReadOutcomeCpVariationList(ReadOkCpVariationList readOkCpVariationList)
    {
        ReadOkCpVariationList = readOkCpVariationList;
    }

    internal ReadOutcomeCpVariationList(ReadEmpty readEmpty)
    {
        ReadEmpty = readEmpty;
    }

    internal ReadOutcomeCpVariationList(ReadFailed readFailed)
    {
        ReadFailed = readFailed;
    }

    internal ReadOutcomeCpVariationList(ReadDenied readDenied)
    {
        ReadDenied = readDenied;
    }

    /// <summary>
    /// Returns a <see cref="KindEnum" />
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "Denied" is rejected. The strings must stay
        // in step with KindEnumToJsonValue and any converter that checks the discriminator.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        if (value.Equals("ok"))
            return KindEnum.Ok;
        
        // Unknown text throws NotImplementedException. Use the OrDefault variant to test a value
        // without catching exceptions.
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
        
        // A null result means the text was not one of the four kinds. A null argument would throw
        // before reaching this line.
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
        
        // Reached only for a cast outside 1 to 4, such as default(KindEnum), which is 0.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    public ReadOkCpVariationList? ReadOkCpVariationList { get; set; }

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
        // Slot contents are not printed, so every instance gives identical text.
        sb.Append("class ReadOutcomeCpVariationList {\n");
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
    // Yields no results, so validation of this wrapper never reports an error.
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
