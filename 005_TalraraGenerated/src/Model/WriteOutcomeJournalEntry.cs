using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// WriteOutcomeJournalEntry
/// </summary>
public class WriteOutcomeJournalEntry : IValidatableObject
{
    /// <summary>
    /// The constructors are internal, and each sets one variant, so only one outcome is expected
    /// per instance.
    /// </summary>
    internal WriteOutcomeJournalEntry(WriteOkJournalEntry writeOkJournalEntry)
    {
        WriteOkJournalEntry = writeOkJournalEntry;
    }

    internal WriteOutcomeJournalEntry(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeJournalEntry(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeJournalEntry(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeJournalEntry(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeJournalEntry(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// Defines Kind.
    /// </summary>
    public enum KindEnum
    {
        /// <summary>
        /// Enum Error for value: error
        /// </summary>
        Error = 1
    }

    /// <summary>
    /// Converts a string to enum <see cref="KindEnum" />.
    /// </summary>
    /// <param name="value">The string value to convert to an enum</param>
    public static KindEnum KindEnumFromString(string value)
    {
        // Matching is ordinal and case-sensitive. Passing null throws NullReferenceException.
        if (value.Equals("error"))
            return KindEnum.Error;

        throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
    }

    /// <summary>
    /// Converts a string to enum <see cref="KindEnum" />?.
    /// </summary>
    /// <param name="value">The string value to convert to an enum</param>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // Gives null for any value other than "error", so callers must handle the absent case
        // themselves.
        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }

    /// <summary>
    /// The permissible values of the property <c>kind</c> encoded as a JSON string.
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // The enum has only Error. Any other numeric value cast to KindEnum throws
        // NotImplementedException.
        if (value == KindEnum.Error)
            return "error";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Generic acceptance signal. EXCEPT when this signal is accompanied with flow-control events such as \&quot;locked\&quot;, the acceptance itself is not a guarantee that a record has been processed.
    /// </summary>
    /// <value>Generic acceptance signal. EXCEPT when this signal is accompanied with flow-control events such as \&quot;locked\&quot;, the acceptance itself is not a guarantee that a record has been processed.</value>
    public WriteOkJournalEntry WriteOkJournalEntry { get; set; }

    /// <summary>
    /// Signals an accepted write has been queued for asynchronous processing.
    /// </summary>
    /// <value>Signals an accepted write has been queued for asynchronous processing.</value>
    public WriteQueued WriteQueued { get; set; }

    /// <summary>
    /// Signals a write was dropped because another write is in-flight.
    /// </summary>
    /// <value>Signals a write was dropped because another write is in-flight.</value>
    public WriteLocked WriteLocked { get; set; }

    /// <summary>
    /// Signals the user has not met all write gates.
    /// </summary>
    /// <value>Signals the user has not met all write gates.</value>
    public WriteBlocked WriteBlocked { get; set; }

    /// <summary>
    /// Signals the user has been denied a write.
    /// </summary>
    /// <value>Signals the user has been denied a write.</value>
    public WriteDenied WriteDenied { get; set; }

    /// <summary>
    /// Signals a write has failed.
    /// </summary>
    /// <value>Signals a write has failed.</value>
    public WriteFailed WriteFailed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Prints no members, so all instances render identically.
        StringBuilder sb = new StringBuilder();
        sb.Append("class WriteOutcomeJournalEntry {\n");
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
        // No rules are checked: the result is always empty, whatever variants are set.
        return BaseValidate(validationContext);
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        yield break;
    }
}
