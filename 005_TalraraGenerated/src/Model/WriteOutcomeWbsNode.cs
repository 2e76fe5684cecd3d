#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Talrara.Generated.Model;

/// <summary>
/// API response value for Server
/// </summary>
public class WriteOutcomeWbsNode : IValidatableObject
{
    /// <summary>
    /// Each constructor sets exactly one variant and leaves the others null.
    /// </summary>
    internal WriteOutcomeWbsNode(WriteOkWbsNode writeOkWbsNode)
    {
        WriteOkWbsNode = writeOkWbsNode;
    }

    internal WriteOutcomeWbsNode(WriteQueued writeQueued)
    {
        WriteQueued = writeQueued;
    }

    internal WriteOutcomeWbsNode(WriteLocked writeLocked)
    {
        WriteLocked = writeLocked;
    }

    internal WriteOutcomeWbsNode(WriteBlocked writeBlocked)
    {
        WriteBlocked = writeBlocked;
    }

    internal WriteOutcomeWbsNode(WriteDenied writeDenied)
    {
        WriteDenied = writeDenied;
    }

    internal WriteOutcomeWbsNode(WriteFailed writeFailed)
    {
        WriteFailed = writeFailed;
    }

    /// <summary>
    /// A converter for enum KindEnum
    /// </summary>
    public static KindEnum KindEnumFromString(string value)
    {
        // Ordinal comparison. Only "error" has a KindEnum member, and any other string throws.
        if (value.Equals("error"))
            return KindEnum.Error;

        throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    /// <summary>
    /// A converter for enum KindEnum
    /// </summary>
    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // Same mapping as KindEnumFromString, but an unknown value gives null instead of an
        // exception.
        if (value.Equals("error"))
            return KindEnum.Error;

        return null;
    }

    /// <summary>
    /// A converter for enum KindEnum
    /// </summary>
    public static string KindEnumToJsonValue(KindEnum value)
    {
        // An undefined cast value, such as (KindEnum)0, throws.
        if (value == KindEnum.Error)
            return "error";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
    /// <summary>
    /// Gets or Sets WriteOkWbsNode
    /// </summary>
    public WriteOkWbsNode? WriteOkWbsNode { get; set; }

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
        // The output names the class only. Variant contents are not included.
        StringBuilder sb = new StringBuilder();
        sb.Append("class WriteOutcomeWbsNode {\n");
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
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
    {
        // Yields nothing, so validation always succeeds.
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
        Error = 1
    }
}
