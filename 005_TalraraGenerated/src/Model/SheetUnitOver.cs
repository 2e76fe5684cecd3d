/*
 * Holds two quantities kept as decimal text, a measured quantity and a per-unit quantity, and
 * converts them to and from JSON. Both are required: Read throws when either is missing or null,
 * and WriteProperties throws before writing when either is null. Validate, called separately,
 * checks that each non-null value is a plain decimal number; neither the converter nor the
 * constructor applies that pattern.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using System.Text.Json;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// SheetUnitOver
    /// </summary>
    public partial class SheetUnitOver : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SheetUnitOver" /> class.
        /// </summary>
        /// <param name="measuredQty"></param>
        /// <param name="perUnitQty"></param>
        [JsonConstructor]
        public SheetUnitOver(string measuredQty, string perUnitQty)
        {
            // No checks here; a value that is null or not a number is caught only by the converter
            // or by Validate.
            MeasuredQty = measuredQty;
            PerUnitQty = perUnitQty;
        }

        /// <summary>
        /// Gets or Sets MeasuredQty
        /// </summary>
        [JsonPropertyName("measuredQty")]
        public string MeasuredQty { get; set; }

        /// <summary>
        /// Gets or Sets PerUnitQty
        /// </summary>
        [JsonPropertyName("perUnitQty")]
        public string PerUnitQty { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SheetUnitOver {\n");
            sb.Append("  MeasuredQty: ").Append(MeasuredQty).Append("\n");
            sb.Append("  PerUnitQty: ").Append(PerUnitQty).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {

            // The pattern allows an optional leading minus, one or more digits, and an optional
            // fraction that needs at least one digit. So 12 and -0.5 pass, while 1., .5, +3 and
            // 1e3 fail. A null value is skipped.
            if (this.MeasuredQty != null) {
                // MeasuredQty (string) pattern
                Regex regexMeasuredQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexMeasuredQty.Match(this.MeasuredQty).Success)
                {
                    // A mismatch yields a result naming MeasuredQty. Both fields are checked, so
                    // one call can yield two results.
                    yield return new ValidationResult("Invalid value for MeasuredQty, must match a pattern of " + regexMeasuredQty, new [] { "MeasuredQty" });
                }
            }

            // PerUnitQty is checked with the same pattern, independently of MeasuredQty.
            if (this.PerUnitQty != null) {
                // PerUnitQty (string) pattern
                Regex regexPerUnitQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexPerUnitQty.Match(this.PerUnitQty).Success)
                {
                    yield return new ValidationResult("Invalid value for PerUnitQty, must match a pattern of " + regexPerUnitQty, new [] { "PerUnitQty" });
                }
            }

            yield break;
        }
    }

  /// <summary>
  /// SheetUnitOverJsonConverter
  /// </summary>
  public class SheetUnitOverJsonConverter : JsonConverter<SheetUnitOver>
  {
    /// <summary>
    /// Read
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override SheetUnitOver Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
      // The depth and the start token let the loop stop at its own closing token and read names
      // only one level below it.
      int currentDepth = utf8JsonReader.CurrentDepth;

      // Any start token other than an object or array throws JsonException.
      if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> measuredQty = default;
            Option<string> perUnitQty = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names at other depths, such as those inside an unknown nested object, are
                // stepped over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "measuredQty":
                            // Quantities must be JSON strings. A bare number token makes GetString
                            // throw InvalidOperationException, so 1.5 must arrive as quoted text.
                            measuredQty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "perUnitQty":
                            perUnitQty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Missing properties throw ArgumentException naming the field; these checks run before
            // the null checks.
            if (measuredQty.IsUnset)
                throw new ArgumentException("Property is required for class SheetUnitOver.", nameof(measuredQty));

            if (perUnitQty.IsUnset)
                throw new ArgumentException("Property is required for class SheetUnitOver.", nameof(perUnitQty));

            // A present JSON null throws ArgumentNullException. The decimal pattern is not checked
            // here, so any text is accepted.
            if (measuredQty.IsSet && measuredQty.Value == null)
                throw new ArgumentNullException(nameof(measuredQty), "Property is not nullable for class SheetUnitOver.");

            if (perUnitQty.IsSet && perUnitQty.Value == null)
                throw new ArgumentNullException(nameof(perUnitQty), "Property is not nullable for class SheetUnitOver.");

            // The checks above guarantee that both values are non-null at this point.
            return new SheetUnitOver(measuredQty.Value!, perUnitQty.Value!);
        }

    /// <summary>
    /// Write
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sheetUnitOver"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, SheetUnitOver sheetUnitOver, JsonSerializerOptions jsonSerializerOptions)
    {
      // WriteProperties writes only the members, so the braces come from here.
      writer.WriteStartObject();

      WriteProperties(writer, sheetUnitOver, jsonSerializerOptions);
      writer.WriteEndObject();
    }

    /// <summary>
    /// WriteProperties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sheetUnitOver"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, SheetUnitOver sheetUnitOver, JsonSerializerOptions jsonSerializerOptions)
    {
      // Both fields are checked for null before either is written; the decimal pattern is not
      // enforced on write.
      if (sheetUnitOver.MeasuredQty == null)
        throw new ArgumentNullException(nameof(sheetUnitOver.MeasuredQty), "Property is required for class SheetUnitOver.");

      if (sheetUnitOver.PerUnitQty == null)
        throw new ArgumentNullException(nameof(sheetUnitOver.PerUnitQty), "Property is required for class SheetUnitOver.");

      writer.WriteString("measuredQty", sheetUnitOver.MeasuredQty);

      writer.WriteString("perUnitQty", sheetUnitOver.PerUnitQty);
    }
  }
}
