using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model;

/// <summary>
/// OutcomeProjectSite
/// </summary>
public class WriteOutcomeProjectSite : IValidatableObject
{
    /// <summary>
    /// Constructors are internal and set exactly one variant, so the converter is the normal way to
    /// build an instance.
    /// </summary>
    internal WriteOutcomeProjectSite(WriteOkProjectSite writeOkProjectSite)
    {
        WriteOkProjectSite = writeOkProjectSite;
    }

    internal WriteOutcomeProjectSite(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeProjectSite(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeProjectSite(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeProjectSite(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeProjectSite(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// Returns a <see cref="WriteOutcomeProjectSite.KindEnum"/>
    /// </summary>
    /// <param name="value">The string value of the enum member.</param>
    /// <returns>A <see cref="WriteOutcomeProjectSite.KindEnum"/></returns>
    public static KindEnum KindEnumFromString(string value)
    {
        // Each kind is recognised. Every other string throws NotImplementedException rather than
        // returning a default.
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
    /// Returns a <see cref="WriteOutcomeProjectSite.KindEnum"/>
    /// </summary>
    /// <param name="value">The string value of the enum member.</param>
    /// <returns>A <see cref="WriteOutcomeProjectSite.KindEnum?"/></returns>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // Unlike KindEnumFromString, an unrecognised string returns null here instead of throwing.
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
    /// Converts the <see cref="WriteOutcomeProjectSite.KindEnum"/> to the json value
    /// </summary>
    /// <param name="value">The enum value to be converted.</param>
    /// <returns>A <see cref="string"/> of the json value.</returns>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Any cast integer value that names no member throws.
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
    /// Gets or Sets WriteOkProjectSite
    /// </summary>
    public WriteOkProjectSite? WriteOkProjectSite { get; set; }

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
        // No properties are listed, so every instance prints the same text.
        var sb = new StringBuilder();
        sb.Append("class WriteOutcomeProjectSite {\n");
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
        // Delegates to BaseValidate, which yields no results, so validation always passes.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // Nothing is checked, not even whether any variant is set.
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
