#nullable enable

using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;
#pragma warning disable CS1591
/// <summary>
/// Holds one write result for an export job; the constructors set exactly one variant and leave the
/// rest null.
/// </summary>
public class WriteOutcomeExportJob : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Each constructor fills one variant, so an instance built here carries a single non-null
    /// result.
    /// </summary>
    internal WriteOutcomeExportJob(WriteOkExportJob writeOkExportJob)
    {
        WriteOkExportJob = writeOkExportJob;
    }

    internal WriteOutcomeExportJob(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeExportJob(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeExportJob(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeExportJob(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeExportJob(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// Only the text "error" maps; all other kind texts throw.
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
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

        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }
    /// <summary>
    /// Returns null for any text but "error", which the converter then rejects with a JSON error.
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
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
    /// Each member is handled; any other value cast to the enum throws.
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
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
    /// The public setters allow several variants at once; the writer then emits the members of each
    /// non-null one.
    /// </summary>
    public WriteOkExportJob? WriteOkExportJob { get; set; }

    public WriteQueued? WriteQueued { get; set; }

    public WriteLocked? WriteLocked { get; set; }

    public WriteBlocked? WriteBlocked { get; set; }

    public WriteDenied? WriteDenied { get; set; }

    public WriteFailed? WriteFailed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append("class WriteOutcomeExportJob {\n");
        stringBuilder.Append("}\n");
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No rules are checked, so validation of this type always succeeds.
        yield break;
    }
    /// <summary>
    /// Enum KindEnum for WriteOutcomeExportJob
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Error for error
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
#pragma warning restore CS1591
