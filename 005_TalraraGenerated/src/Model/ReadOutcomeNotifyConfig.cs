using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model;

/// <summary>
/// A class of read outcome notify config
/// </summary>
public class ReadOutcomeNotifyConfig : IValidatableObject
{
    /// <summary>
    /// Each constructor fills exactly one of the four outcome properties and leaves the others
    /// null. The constructors are internal, so outside code gets instances through the converter.
    /// </summary>
    internal ReadOutcomeNotifyConfig(ReadOkNotifyConfig readOkNotifyConfig)
    {
        ReadOkNotifyConfig = readOkNotifyConfig;
    }

    internal ReadOutcomeNotifyConfig(ReadEmpty readEmpty)
    {
        ReadEmpty = readEmpty;
    }

    internal ReadOutcomeNotifyConfig(ReadFailed readFailed)
    {
        ReadFailed = readFailed;
    }

    internal ReadOutcomeNotifyConfig(ReadDenied readDenied)
    {
        ReadDenied = readDenied;
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/>
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Equals is ordinal and case-sensitive. A null value throws NullReferenceException, not
        // the exception below.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        // Any other text throws instead of giving a default.
        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="KindEnum"/>
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        if (value.Equals("denied"))
            return KindEnum.Denied;

        // Unknown values give null rather than an exception, so the caller decides how to react.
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
    public static string KindEnumToJsonValue(KindEnum value)
    {
        if (value == KindEnum.Denied)
            return "denied";

        // Reached only for a KindEnum cast from an integer that names no member.
        if (value == KindEnum.Ok)
            return "ok";

        if (value == KindEnum.Empty)
            return "empty";

        if (value == KindEnum.Error)
            return "error";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    public ReadOkNotifyConfig? ReadOkNotifyConfig { get; set; }

    public ReadEmpty? ReadEmpty { get; set; }

    public ReadFailed? ReadFailed { get; set; }

    public ReadDenied? ReadDenied { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        // No properties are printed, so the text does not show which outcome is set.
        sb.Append("class ReadOutcomeNotifyConfig {\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // No rules are checked here, so validation always yields no results.
        yield break;
    }

    /// <summary>
    /// An enum of kind
    /// </summary>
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
}
