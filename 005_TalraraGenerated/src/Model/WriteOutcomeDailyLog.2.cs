/*
 * Models a write outcome as a holder of six nullable variant properties, one per result shape,
 * where each internal constructor sets exactly one. WriteOutcomeDailyLogJsonConverter chooses the
 * constructor from the kind discriminator. The nested KindEnum has only Error, and the three
 * static helpers map between that member and the text "error". Validation and ToString add no
 * per-property detail.
 */
#nullable enable

using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;
#pragma warning disable CS1591
public partial class WriteOutcomeDailyLog : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Each internal constructor fills one variant and leaves the other five null. The public
    /// setters still let any variant be changed after construction.
    /// </summary>
    internal WriteOutcomeDailyLog(WriteOkDailyLog writeOkDailyLog)
    {
        WriteOkDailyLog = writeOkDailyLog;
    }

    internal WriteOutcomeDailyLog(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeDailyLog(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeDailyLog(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeDailyLog(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeDailyLog(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// Comparison is ordinal and case-sensitive, so only "error" returns KindEnum.Error; "Error" or
    /// "ok" throw NotImplementedException.
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        if (value.Equals("error"))
            return KindEnum.Error;

        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }
    /// <summary>
    /// This performs the same test without throwing: any value other than "error" returns null,
    /// which the converter turns into a JsonException.
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }
    /// <summary>
    /// This is the inverse of KindEnumFromString: Error (1) gives "error", and any other value cast
    /// to the enum throws NotImplementedException.
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        if (value == KindEnum.Error)
            return "error";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Variants are nullable so unset ones read as null. The converter's Write emits the members of
    /// every non-null variant.
    /// </summary>
    public WriteOkDailyLog? WriteOkDailyLog { get; set; }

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
        // Only the class name and braces are written; no property values appear.
        stringBuilder.Append("class WriteOutcomeDailyLog {\n");
        stringBuilder.Append("}\n");
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // This delegates to BaseValidate, which yields nothing, so validating this type reports no
        // errors.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        yield break;
    }
    /// <summary>
    /// Enum KindEnum for WriteOutcomeDailyLog
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Error for error
        /// </summary>
        Error = 1,
    }
}
#pragma warning restore CS1591
