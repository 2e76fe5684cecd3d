using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Model;

/// <summary>
/// ReadOutcomeFinalAccount
/// </summary>
public class ReadOutcomeFinalAccount : IValidatableObject
{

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
    /// Returns a <see cref="KindEnum"/>
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // The comparison is ordinal and case-sensitive, so "Denied" does not match. A null value
        // throws before any lookup.
        if (value.Equals("denied"))
            return KindEnum.Denied;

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
        // This matches the same way as KindEnumFromString but returns null for other strings
        // instead of throwing.
        if (value.Equals("denied"))
            return KindEnum.Denied;

        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("empty"))
            return KindEnum.Empty;

        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }

    /// <summary>
    /// Returns a <see cref="string"/>
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // This is the inverse of KindEnumFromString, so "denied" round-trips through both methods.
        if (value == KindEnum.Denied)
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
/// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" /> class.
/// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" />class.
/// </summary>
/// <param name="readOkFinalAccount"></param>
        internal ReadOutcomeFinalAccount(ReadOkFinalAccount readOkFinalAccount)
{
    // Each constructor sets exactly one variant property and leaves the other three null.
    ReadOkFinalAccount = readOkFinalAccount;
}

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" />class.
        /// </summary>
        /// <param name="readEmpty"></param>
        internal ReadOutcomeFinalAccount(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" />class.
        /// </summary>
        /// <param name="readFailed"></param>
        internal ReadOutcomeFinalAccount(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" /> class.
        /// Initializes a new instance of the <see cref="ReadOutcomeFinalAccount" />class.
        /// </summary>
        /// <param name="readDenied"></param>
        internal ReadOutcomeFinalAccount(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

    /// <summary>
    /// Gets or Sets ReadOkFinalAccount
    /// </summary>
    public ReadOkFinalAccount ReadOkFinalAccount { get; set; }

    /// <summary>
    /// Gets or Sets ReadEmpty
    /// </summary>
    public ReadEmpty ReadEmpty { get; set; }

    /// <summary>
    /// Gets or Sets ReadFailed
    /// </summary>
    public ReadFailed ReadFailed { get; set; }

    /// <summary>
    /// Gets or Sets ReadDenied
    /// </summary>
    public ReadDenied ReadDenied { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Only the class name is printed. No variant content appears in the text.
        var sb = new System.Text.StringBuilder();
        sb.Append("class ReadOutcomeFinalAccount {\n");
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
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// Override this method instead of Validate if you don't want to change the validation framework
    /// </summary>
    /// <param name="validationContext"></param>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // This yields no results, so every instance passes validation whichever variant is set.
        yield break;
    }
}
