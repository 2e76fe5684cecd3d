/*
 * Carries one reconciliation summary: a reference amount, the total the allocations roll up to,
 * what is left unallocated, the value and line count of the Unplaced bucket, where the reference
 * came from, and an optional verdict. Amounts are kept as strings, which Validate requires to be
 * whole numbers with an optional leading minus. WbsAllocationJsonConverter builds instances from
 * JSON by collecting each field into an Option, rejects missing or null required fields before
 * calling the constructor, and writes instances back under the same property names. Enum members
 * travel as lowercase strings through the paired FromString and ToJsonValue helpers. Verdict is
 * held in an Option, so a verdict that was never supplied is also left out on output.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net.Mime;
using System.Text.Json.Serialization.Metadata;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Polly;
using Polly.Extensions.Http;
using Talrara.Generated;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// An allocation summary. &#x60;source&#x60; says where the trusted number came from.
    /// </summary>
    public class WbsAllocation : IValidatableObject
    {
        /// <summary>The number the allocations are reconciled against.</summary>
        /// <value>The number the allocations are reconciled against.</value>
        [JsonPropertyName("referenceValue")]
        public string ReferenceValue { get; set; }

        /// <summary>
        /// Takes the six required values plus the verdict as an Option. The default Option is what
        /// Read passes on when no verdict was read, and WriteProperties checks VerdictOption.IsSet
        /// before emitting it.
        /// </summary>
        [JsonConstructor]
        public WbsAllocation(string referenceValue, SourceEnum source, string rolled, string unallocated, string unplacedValue, int unplacedLines, Option<VerdictEnum?> verdict = default)
        {
            // Values are assigned exactly as given, with no null or range checks. Presence and
            // nullability are enforced by the JSON reader, and the patterns and minimum by
            // Validate.
            ReferenceValue = referenceValue;
            Source = source;
            Rolled = rolled;
            Unallocated = unallocated;
            UnplacedValue = unplacedValue;
            UnplacedLines = unplacedLines;
            // Stores the Option itself rather than its value, so whether a verdict was supplied
            // survives until WriteProperties decides whether to emit it.
            VerdictOption = verdict;
        }

        /// <summary>
        /// Used to track the state of Verdict
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public Option<VerdictEnum?> VerdictOption { get; private set; }

        /// <summary>Defines Verdict</summary>
        public enum VerdictEnum
        {
            /// <summary>Enum Match for value: match</summary>
            Match = 1,

            /// <summary>Enum Under for value: under</summary>
            Under = 2,

            /// <summary>Enum Over for value: over</summary>
            Over = 3,

            /// <summary>Enum Unknown for value: unknown</summary>
            Unknown = 4
        }

        /// <summary>
        /// Returns a <see cref="VerdictEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="VerdictEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static VerdictEnum VerdictEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Match" or " match" fall through to the
            // exception. A null value fails at this call with NullReferenceException instead of
            // reaching the end.
            if (value.Equals("match"))
                return VerdictEnum.Match;

            if (value.Equals("under"))
                return VerdictEnum.Under;

            if (value.Equals("over"))
                return VerdictEnum.Over;

            if (value.Equals("unknown"))
                return VerdictEnum.Unknown;

            // Unknown text ends here as NotImplementedException, not JsonException. The converter
            // does not use this method and calls the OrDefault variant instead.
            throw new NotImplementedException($"Could not convert value to type VerdictEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="VerdictEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="VerdictEnum?"/></returns>
        public static VerdictEnum? VerdictEnumFromStringOrDefault(string value)
        {
            // Uses the same ordinal, case-sensitive comparisons as VerdictEnumFromString, but an
            // unrecognised string returns null instead of throwing. Read then turns that null into
            // a JsonException.
            if (value.Equals("match"))
                return VerdictEnum.Match;

            if (value.Equals("under"))
                return VerdictEnum.Under;

            if (value.Equals("over"))
                return VerdictEnum.Over;

            if (value.Equals("unknown"))
                return VerdictEnum.Unknown;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="VerdictEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string VerdictEnumToJsonValue(VerdictEnum? value)
        {
            // The parameter is nullable, but only the four members map to text. Null, like any
            // undefined number such as (VerdictEnum)7, reaches the throw below, so WriteProperties
            // calls this only after checking for null.
            if (value == VerdictEnum.Match)
                return "match";

            if (value == VerdictEnum.Under)
                return "under";

            if (value == VerdictEnum.Over)
                return "over";

            if (value == VerdictEnum.Unknown)
                return "unknown";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Verdict
        /// </summary>
        [JsonPropertyName("verdict")]
        public VerdictEnum? Verdict { get { return this.VerdictOption.Value; } set { this.VerdictOption = new(value); } }

        /// <summary>Defines Source</summary>
        public enum SourceEnum
        {
            /// <summary>Enum Boq for value: boq</summary>
            Boq = 1,

            /// <summary>Enum Entered for value: entered</summary>
            Entered = 2
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SourceEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SourceEnum SourceEnumFromString(string value)
        {
            // The only accepted source strings are "boq" and "entered", compared ordinally and
            // case-sensitively, so "BOQ" throws.
            if (value.Equals("boq"))
                return SourceEnum.Boq;

            if (value.Equals("entered"))
                return SourceEnum.Entered;

            throw new NotImplementedException($"Could not convert value to type SourceEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SourceEnum?"/></returns>
        public static SourceEnum? SourceEnumFromStringOrDefault(string value)
        {
            // Returning null for unknown text lets Read raise its own JsonException instead of
            // surfacing NotImplementedException.
            if (value.Equals("boq"))
                return SourceEnum.Boq;

            if (value.Equals("entered"))
                return SourceEnum.Entered;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="SourceEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string SourceEnumToJsonValue(SourceEnum value)
        {
            // Members start at 1, so default(SourceEnum), which is 0, is not a member and reaches
            // the throw below, as does any other undefined cast.
            if (value == SourceEnum.Boq)
                return "boq";

            if (value == SourceEnum.Entered)
                return "entered";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [JsonPropertyName("source")]
        public SourceEnum Source { get; set; }

        /// <summary>Everything the allocations claim together.</summary>
        /// <value>Everything the allocations claim together.</value>
        [JsonPropertyName("rolled")]
        public string Rolled { get; set; }

        /// <summary>Left over after the allocations ran.</summary>
        /// <value>Left over after the allocations ran.</value>
        [JsonPropertyName("unallocated")]
        public string Unallocated { get; set; }

        /// <summary>Value the Unplaced bucket holds.</summary>
        /// <value>Value the Unplaced bucket holds.</value>
        [JsonPropertyName("unplacedValue")]
        public string UnplacedValue { get; set; }

        /// <summary>Lines the Unplaced bucket holds.</summary>
        /// <value>Lines the Unplaced bucket holds.</value>
        [JsonPropertyName("unplacedLines")]
        public int UnplacedLines { get; set; }

        /// <summary>Returns the string presentation of the object</summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces a multi-line debug text with one property per line. Enums print by member
            // name (for example Boq), not by their lowercase JSON string, and a null Verdict
            // prints as an empty value.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WbsAllocation {\n");
            sb.Append("  ReferenceValue: ").Append(ReferenceValue).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Rolled: ").Append(Rolled).Append("\n");
            sb.Append("  Unallocated: ").Append(Unallocated).Append("\n");
            sb.Append("  UnplacedValue: ").Append(UnplacedValue).Append("\n");
            sb.Append("  UnplacedLines: ").Append(UnplacedLines).Append("\n");
            sb.Append("  Verdict: ").Append(Verdict).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>To validate all properties of the instance</summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // ReferenceValue (string) pattern
            if (this.ReferenceValue != null)
            {
                // Allows an optional leading minus followed by one or more digits and nothing
                // else. "-120" and "0" pass, while "12.5", "+3", "1 000" and an empty string fail.
                // A null string skips this check entirely, so Validate reports nothing for null
                // amounts even though WriteProperties rejects them.
                Regex regexReferenceValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexReferenceValue.Match(this.ReferenceValue).Success)
                {
                    // Each failing amount yields its own ValidationResult naming that member, so a
                    // caller sees every bad field in one pass rather than only the first.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReferenceValue, must match a pattern of " + regexReferenceValue, new [] { "ReferenceValue" });
                }
            }

            // Rolled (string) pattern
            if (this.Rolled != null)
            {
                // Rolled uses the same integer-only pattern as ReferenceValue and is checked
                // independently of it.
                Regex regexRolled = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexRolled.Match(this.Rolled).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rolled, must match a pattern of " + regexRolled, new [] { "Rolled" });
                }
            }

            // Unallocated (string) pattern
            if (this.Unallocated != null)
            {
                Regex regexUnallocated = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexUnallocated.Match(this.Unallocated).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Unallocated, must match a pattern of " + regexUnallocated, new [] { "Unallocated" });
                }
            }

            // UnplacedValue (string) pattern
            if (this.UnplacedValue != null)
            {
                Regex regexUnplacedValue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexUnplacedValue.Match(this.UnplacedValue).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnplacedValue, must match a pattern of " + regexUnplacedValue, new [] { "UnplacedValue" });
                }
            }

            // UnplacedLines (int) minimum
            if (this.UnplacedLines < (int)0)
            {
                // Zero lines is allowed, and only negatives such as -1 produce this error. The int
                // type already bounds the upper end.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnplacedLines, must be a value greater than or equal to 0.", new [] { "UnplacedLines" });
            }

            // Validate is an iterator, so none of these checks run until the caller enumerates the
            // results.
            yield break;
        }
    }

    /// <summary>
    /// A Custom JSON converter for <see cref="WbsAllocation"/>
    /// </summary>
    public class WbsAllocationJsonConverter : JsonConverter<WbsAllocation>
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public WbsAllocationJsonConverter()
        {
        }

        /// <summary>
        /// Read the JSON and return the value.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override WbsAllocation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the depth of the opening token so the loop can tell this object's own
            // properties and closing token from those of nested values. For a top-level object,
            // the start token is at depth 0 and its property names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The serializer must hand over the reader already positioned on the opening token.
            // Anything else, such as a bare string, is a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option. IsSet later separates a property that never
            // appeared from one that appeared with a JSON null.
            Option<string> referenceValue = default;
            Option<WbsAllocation.SourceEnum?> source = default;
            Option<string> rolled = default;
            Option<string> unallocated = default;
            Option<string> unplacedValue = default;
            // unplacedLines is held as int? so that a JSON null can be recorded and later reported
            // as a null error.
            Option<int?> unplacedLines = default;
            Option<WbsAllocation.VerdictEnum?> verdict = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the closing token that matches the start, at the same depth. A closing
                // brace of a nested object sits deeper and does not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are taken. Names inside a
                // nested value, such as a property of an object given for an unknown key, sit at
                // depth 2 or more and are passed over by this test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value token, so every case below reads the
                    // value directly. For an unknown key whose value is an object or array, the
                    // reader is left at its start and the outer loop walks through its contents.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "referenceValue":
                            // GetString returns null for a JSON null, which is recorded as set but
                            // null and rejected below. A number or boolean token makes GetString
                            // throw InvalidOperationException.
                            referenceValue = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "source":
                            string? sourceRawValue = utf8JsonReader.GetString();
                            // A JSON null for source is not recorded at all. It therefore leaves
                            // source unset, and the required check reports it rather than the null
                            // check.
                            if (sourceRawValue != null)
                            {
                                source = new Option<WbsAllocation.SourceEnum?>(WbsAllocation.SourceEnumFromStringOrDefault(sourceRawValue));
    
                                // An unrecognised string such as "manual" gets null from the
                                // OrDefault helper and is rejected here at once.
                                if (source.Value == null)
                                    throw new JsonException();
                            }
                            break;
                        case "rolled":
                            rolled = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "unallocated":
                            unallocated = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "unplacedValue":
                            unplacedValue = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "unplacedLines":
                            // The token type is checked first because GetInt32 does not accept a
                            // null token. A number outside int range or with a fraction, such as
                            // 3.5, makes GetInt32 throw FormatException.
                            unplacedLines = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "verdict":
                            string? verdictRawValue = utf8JsonReader.GetString();
                            // As with source, a JSON null verdict leaves the Option unset. This is
                            // accepted because verdict is optional, and the resulting model then
                            // omits verdict when written.
                            if (verdictRawValue != null)
                            {
                                verdict = new Option<WbsAllocation.VerdictEnum?>(WbsAllocation.VerdictEnumFromStringOrDefault(verdictRawValue));
    
                                if (verdict.Value == null)
                                    throw new JsonException();
                            }
                            break;
                        // Unknown property names are ignored rather than rejected.
                        default:
                            break;
                    }
                }
            }

            // The checks run in a fixed order, so when several fields are missing, the first one
            // in this list is reported. Verdict is not in this list because it is optional.
            if (!referenceValue.IsSet)
                throw new ArgumentException("Property is required for class WbsAllocation.", nameof(referenceValue));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class WbsAllocation.", nameof(source));

            if (!rolled.IsSet)
                throw new ArgumentException("Property is required for class WbsAllocation.", nameof(rolled));

            if (!unallocated.IsSet)
                throw new ArgumentException("Property is required for class WbsAllocation.", nameof(unallocated));

            if (!unplacedValue.IsSet)
                throw new ArgumentException("Property is required for class WbsAllocation.", nameof(unplacedValue));

            if (!unplacedLines.IsSet)
                throw new ArgumentException("Property is required for class WbsAllocation.", nameof(unplacedLines));

            // The null checks come after all the presence checks. A property given as JSON null
            // arrives here; for example, "rolled": null yields ArgumentNullException naming
            // rolled.
            if (referenceValue.IsSet && referenceValue.Value == null)
                throw new ArgumentNullException(nameof(referenceValue), "Property is not nullable for class WbsAllocation.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class WbsAllocation.");

            if (rolled.IsSet && rolled.Value == null)
                throw new ArgumentNullException(nameof(rolled), "Property is not nullable for class WbsAllocation.");

            if (unallocated.IsSet && unallocated.Value == null)
                throw new ArgumentNullException(nameof(unallocated), "Property is not nullable for class WbsAllocation.");

            if (unplacedValue.IsSet && unplacedValue.Value == null)
                throw new ArgumentNullException(nameof(unplacedValue), "Property is not nullable for class WbsAllocation.");

            // "unplacedLines": null is the input that reaches this check for the integer field.
            if (unplacedLines.IsSet && unplacedLines.Value == null)
                throw new ArgumentNullException(nameof(unplacedLines), "Property is not nullable for class WbsAllocation.");

            if (verdict.IsSet && verdict.Value == null)
                throw new ArgumentNullException(nameof(verdict), "Property is not nullable for class WbsAllocation.");

            // By this point every required Option has been checked as set and non-null, and the
            // null-forgiving unwraps rest on those checks. Verdict is passed as the Option itself
            // so its set or unset state is kept.
            return new WbsAllocation(referenceValue.Value!, source.Value!.Value!, rolled.Value!, unallocated.Value!, unplacedValue.Value!, unplacedLines.Value!.Value!, verdict);
        }

        /// <summary>
        /// Writes the JSON representation of the value.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="wbsAllocation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WbsAllocation wbsAllocation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write emits the enclosing braces and leaves the members to WriteProperties, which a
            // caller can also use alone to add these members to an object it has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, wbsAllocation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the JSON property names and values.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="wbsAllocation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WbsAllocation wbsAllocation, JsonSerializerOptions jsonSerializerOptions)
        {

            // Each required string is checked before any member is written, so a null field throws
            // before any of this object's members reach the writer. The opening brace from Write
            // has already been written by then.
            if (wbsAllocation.ReferenceValue == null)
                throw new ArgumentNullException(nameof(wbsAllocation.ReferenceValue), "Property is required for class WbsAllocation.");

            if (wbsAllocation.Rolled == null)
                throw new ArgumentNullException(nameof(wbsAllocation.Rolled), "Property is required for class WbsAllocation.");

            if (wbsAllocation.Unallocated == null)
                throw new ArgumentNullException(nameof(wbsAllocation.Unallocated), "Property is required for class WbsAllocation.");

            if (wbsAllocation.UnplacedValue == null)
                throw new ArgumentNullException(nameof(wbsAllocation.UnplacedValue), "Property is required for class WbsAllocation.");

            writer.WriteString("referenceValue", wbsAllocation.ReferenceValue);

            // Source is written as its lowercase JSON string, so Entered becomes "entered", the
            // same text Read accepts.
            string? sourceRawValue = WbsAllocation.SourceEnumToJsonValue(wbsAllocation.Source);
            writer.WriteString("source", sourceRawValue);

            // Amounts are written as JSON strings, not numbers, so "-120" goes out as text without
            // any numeric conversion.
            writer.WriteString("rolled", wbsAllocation.Rolled);

            writer.WriteString("unallocated", wbsAllocation.Unallocated);

            writer.WriteString("unplacedValue", wbsAllocation.UnplacedValue);

            // Written as a JSON number, matching the GetInt32 call in Read. A negative count is
            // written as it is, because Validate is not called here.
            writer.WriteNumber("unplacedLines", wbsAllocation.UnplacedLines);

            // Verdict is omitted both when it was never set and when it is set to null, so output
            // never contains "verdict": null. Reading that output back leaves the verdict unset.
            if (wbsAllocation.VerdictOption.IsSet && wbsAllocation.VerdictOption.Value != null)
            {
                string? verdictRawValue = WbsAllocation.VerdictEnumToJsonValue(wbsAllocation.VerdictOption.Value!.Value);
                writer.WriteString("verdict", verdictRawValue);
            }
        }
    }
}
