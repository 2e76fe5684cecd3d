using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model;

/// <summary>
/// OutcomeProjectTerms
/// </summary>
public class WriteOutcomeProjectTerms : IValidatableObject
{
    /// <summary>
    /// Each internal constructor sets exactly one variant. Instances normally come from the JSON
    /// converter.
    /// </summary>
    internal WriteOutcomeProjectTerms(WriteOkProjectTerms writeOkProjectTerms)
    {
        WriteOkProjectTerms = writeOkProjectTerms;
    }

    internal WriteOutcomeProjectTerms(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeProjectTerms(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeProjectTerms(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeProjectTerms(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeProjectTerms(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// Returns a <see cref="WriteOutcomeProjectTerms.KindEnum"/>
    /// </summary>
    /// <param name="value">The string value of the enum member.</param>
    /// <returns>A <see cref="WriteOutcomeProjectTerms.KindEnum"/></returns>
    public static KindEnum KindEnumFromString(string value)
    {
        // Each kind maps. Anything else throws NotImplementedException.
        if (value.Equals("error"))
            return KindEnum.Error;

        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("queued"))
            return KindEnum.Queued;

        if (value.Equals("locked"))
            return KindEnum.Locked;

        if (value.Equals("blocked"))
            return KindEnum.Blocked;

        if (value.Equals("denied"))
            return KindEnum.Denied;

        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="WriteOutcomeProjectTerms.KindEnum"/>
    /// </summary>
    /// <param name="value">The string value of the enum member.</param>
    /// <returns>A <see cref="WriteOutcomeProjectTerms.KindEnum?"/></returns>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // The lenient form returns null for an unknown string where KindEnumFromString throws.
        if (value.Equals("error"))
            return KindEnum.Error;

        if (value.Equals("ok"))
            return KindEnum.Ok;

        if (value.Equals("queued"))
            return KindEnum.Queued;

        if (value.Equals("locked"))
            return KindEnum.Locked;

        if (value.Equals("blocked"))
            return KindEnum.Blocked;

        if (value.Equals("denied"))
            return KindEnum.Denied;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="WriteOutcomeProjectTerms.KindEnum"/> to the json value
    /// </summary>
    /// <param name="value">The enum value to be converted.</param>
    /// <returns>A <see cref="string"/> of the json value.</returns>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Any integer cast to KindEnum that names no member throws.
        if (value == KindEnum.Error)
            return "error";

        if (value == KindEnum.Ok)
            return "ok";

        if (value == KindEnum.Queued)
            return "queued";

        if (value == KindEnum.Locked)
            return "locked";

        if (value == KindEnum.Blocked)
            return "blocked";

        if (value == KindEnum.Denied)
            return "denied";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets WriteOkProjectTerms
    /// </summary>
    public WriteOkProjectTerms? WriteOkProjectTerms { get; set; }

    /// <summary>
    /// Gets or Sets WriteQueued
    /// </summary>
    public WriteQueued? WriteQueued { get; set; }

    /// <summary>
    /// Gets or Sets WriteLocked
    /// </summary>
    public WriteLocked? WriteLocked { get; set; }

    /// <summary>
    /// Gets or Sets WriteBlocked
    /// </summary>
    public WriteBlocked? WriteBlocked { get; set; }

    /// <summary>
    /// Gets or Sets WriteDenied
    /// </summary>
    public WriteDenied? WriteDenied { get; set; }

    /// <summary>
    /// Gets or Sets WriteFailed
    /// </summary>
    public WriteFailed? WriteFailed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // No member values are included, so all instances give identical text.
        var sb = new StringBuilder();
        sb.Append("class WriteOutcomeProjectTerms {\n");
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
        // Forwards to BaseValidate, which yields nothing, so validation never reports an error.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // Performs no checks, including whether any variant is set.
        yield break;
    }

    /// <summary>
    /// Defines Kind
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 1,

        /// <summary>
        /// Enum Ok for value: ok
        /// </summary>
        Ok = 2,

        /// <summary>
        /// Enum Queued for value: queued
        /// </summary>
        Queued = 3,

        /// <summary>
        /// Enum Locked for value: locked
        /// </summary>
        Locked = 4,

        /// <summary>
        /// Enum Blocked for value: blocked
        /// </summary>
        Blocked = 5,

        /// <summary>
        /// Enum Denied for value: denied
        /// </summary>
        Denied = 6,
    }
}
