#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// Holds the result of one duplicate-probe read as four nullable slots; each internal constructor
/// fills exactly one, so a deserialized instance has one non-null slot. The public setters can
/// change that afterwards.
/// </summary>
public class ReadOutcomeCpDuplicateProbe : IValidatableObject
{
    internal ReadOutcomeCpDuplicateProbe(ReadOkCpDuplicateProbe readOkCpDuplicateProbe)
    {
        ReadOkCpDuplicateProbe = readOkCpDuplicateProbe;
    }

    internal ReadOutcomeCpDuplicateProbe(ReadEmpty readEmpty)
    {
        ReadEmpty = readEmpty;
    }

    internal ReadOutcomeCpDuplicateProbe(ReadFailed readFailed)
    {
        ReadFailed = readFailed;
    }

    internal ReadOutcomeCpDuplicateProbe(ReadDenied readDenied)
    {
        ReadDenied = readDenied;
    }

    /// <summary>
    /// Returns a <see cref="KindEnum" />
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "OK" or " ok" is not recognised. The strings
        // must stay in step with KindEnumToJsonValue and the converter's discriminator checks.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        if (value.Equals("ok"))
            return KindEnum.Ok;
        
        // Unknown text throws rather than returning a default. The JSON converter calls the
        // OrDefault variant instead, so it can turn an unknown kind into a JsonException.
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
        
        // A null result means the text was not one of the four kinds. A null argument is not
        // handled here and would throw before reaching this line.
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
        
        // Reached only for a numeric cast outside 1 to 4, for example (KindEnum)0, which is also
        // the default value of the enum.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    public ReadOkCpDuplicateProbe? ReadOkCpDuplicateProbe { get; set; }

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
        // The four slots are not printed, so two different outcomes give the same text.
        sb.Append("class ReadOutcomeCpDuplicateProbe {\n");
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
    // Always yields no results, so validation of this wrapper never reports an error whatever the
    // slots hold.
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
