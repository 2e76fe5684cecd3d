/*
 * Holds one month's figures, a month label plus spent, fee and funding amounts, all kept as
 * strings, and converts them to and from JSON. CpMonthJsonConverter.Read scans the object's
 * top-level properties by depth, demands all four, and refuses null for each before building the
 * instance. WriteProperties refuses null for each field and writes all four as JSON strings.
 * Validate only checks that the three amounts are whole numbers, optionally negative; Month has no
 * format check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
	
namespace Talrara.Generated.Model;

    /// <summary>
    /// CpMonth
    /// </summary>
    public class CpMonth : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpMonth" /> class.
        /// </summary>
        /// <param name="month">month (required)</param>
        /// <param name="spent">spent (required)</param>
        /// <param name="fee">fee (required)</param>
        /// <param name="funding">funding (required)</param>
        [JsonConstructor]
        public CpMonth(string month, string spent, string fee, string funding)
        {
            // There are no checks on assignment; nulls are stopped by the converter and bad amount
            // formats by Validate.
            Month = month;
            Spent = spent;
            Fee = fee;
            Funding = funding;
        }

        /// <summary>
        /// Gets or Sets Month
        /// </summary>
        [JsonPropertyName("month")]
        public string Month { get; set; }

        /// <summary>
        /// Gets or Sets Spent
        /// </summary>
        [JsonPropertyName("spent")]
        public string Spent { get; set; }

        /// <summary>
        /// Gets or Sets Fee
        /// </summary>
        [JsonPropertyName("fee")]
        public string Fee { get; set; }

        /// <summary>
        /// Gets or Sets Funding
        /// </summary>
        [JsonPropertyName("funding")]
        public string Funding { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpMonth {\n");
            sb.Append("  Month: ").Append(Month).Append("\n");
            sb.Append("  Spent: ").Append(Spent).Append("\n");
            sb.Append("  Fee: ").Append(Fee).Append("\n");
            sb.Append("  Funding: ").Append(Funding).Append("\n");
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
            // Spent, Fee and Funding share one rule: an optional minus followed by digits only.
            // For example, "1500" and "-20" pass, while "15.00", "+5" and "" fail.
            if (Spent != null)
            {
                // A new Regex is built on each call and for each field.
                Regex RegexSpent = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!RegexSpent.Match(Spent).Success)
                {
                    // The Regex's ToString returns its pattern, so the message quotes the pattern
                    // text.
                    yield return new ValidationResult("Invalid value for Spent, must match a pattern of " + RegexSpent, new [] { "Spent" });
                }
            }

            // Fee follows the same whole-number rule as Spent; a null Fee adds no result.
            if (Fee != null)
            {
                Regex RegexFee = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!RegexFee.Match(Fee).Success)
                {
                    yield return new ValidationResult("Invalid value for Fee, must match a pattern of " + RegexFee, new [] { "Fee" });
                }
            }

            // Funding uses the same rule; Month gets no check at all, so any string is accepted
            // for it.
            if (Funding != null)
            {
                Regex RegexFunding = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!RegexFunding.Match(Funding).Success)
                {
                    yield return new ValidationResult("Invalid value for Funding, must match a pattern of " + RegexFunding, new [] { "Funding" });
                }
            }
        }
    }

/// <summary>
/// A Json converter for type <see cref="CpMonth" />
/// </summary>
public class CpMonthJsonConverter : JsonConverter<CpMonth>
{
    /// <summary>
    /// Returns a CpMonth from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override CpMonth Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the start token; the four fields are taken only from property names
        // one level below it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Input must begin at an object or array start; any other token throws.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // All four start unset, and an Option assigned from a JSON null counts as set. The null
        // checks further down therefore catch null values separately from the missing-property
        // checks.
        Option<string?> month = default;
        Option<string?> spent = default;
        Option<string?> fee = default;
        Option<string?> funding = default;

        // The loop ends at the end token that matches the start at the same depth, or when input
        // runs out.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // For example, given {"month":"x","extra":{"fee":"1"}} starting at depth 0, month at
            // depth 1 is read and the nested fee at depth 2 is skipped, so fee still counts as
            // missing.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This moves onto the value token before the switch reads it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "month":
                        // GetString yields null for a JSON null and throws for a number, so every
                        // amount must arrive as a JSON string such as "1500", not as 1500.
                        month = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "spent":
                        spent = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "fee":
                        fee = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "funding":
                        funding = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown property names fall through, and their nested contents are passed
                    // over by the depth test.
                    default:
                        break;
                }
            }
        }

        // Presence checks come first, so a missing month is reported before any null value
        // elsewhere.
        if (!month.IsSet)
            throw new ArgumentException("Property is required for class CpMonth.", nameof(month));

        if (!spent.IsSet)
            throw new ArgumentException("Property is required for class CpMonth.", nameof(spent));

        if (!fee.IsSet)
            throw new ArgumentException("Property is required for class CpMonth.", nameof(fee));

        if (!funding.IsSet)
            throw new ArgumentException("Property is required for class CpMonth.", nameof(funding));

        // Every field is non-nullable; by this point IsSet is already true for all four.
        if (month.IsSet && month.Value == null)
            throw new ArgumentNullException(nameof(month), "Property is not nullable for class CpMonth.");

        if (spent.IsSet && spent.Value == null)
            throw new ArgumentNullException(nameof(spent), "Property is not nullable for class CpMonth.");

        if (fee.IsSet && fee.Value == null)
            throw new ArgumentNullException(nameof(fee), "Property is not nullable for class CpMonth.");

        if (funding.IsSet && funding.Value == null)
            throw new ArgumentNullException(nameof(funding), "Property is not nullable for class CpMonth.");

        // All four values are non-null here because of the checks above.
        return new CpMonth(month.Value!, spent.Value!, fee.Value!, funding.Value!);
    }

    /// <summary>
    /// Serializes a CpMonth
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpMonth"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, CpMonth cpMonth, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // WriteProperties writes the fields; this method only adds the surrounding braces.
        WriteProperties(writer, cpMonth, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a CpMonth
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="cpMonth"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, CpMonth cpMonth, JsonSerializerOptions jsonSerializerOptions)
    {
        // All four null checks run before any field is written, so the fields are written in full
        // or not at all.
        if (cpMonth.Month == null)
            throw new ArgumentNullException(nameof(cpMonth.Month), "Property is required for class CpMonth.");

        if (cpMonth.Spent == null)
            throw new ArgumentNullException(nameof(cpMonth.Spent), "Property is required for class CpMonth.");

        if (cpMonth.Fee == null)
            throw new ArgumentNullException(nameof(cpMonth.Fee), "Property is required for class CpMonth.");

        if (cpMonth.Funding == null)
            throw new ArgumentNullException(nameof(cpMonth.Funding), "Property is required for class CpMonth.");

        // The amounts are written as JSON strings, which is the only form Read accepts for them.
        writer.WriteString("month", cpMonth.Month);
        writer.WriteString("spent", cpMonth.Spent);
        writer.WriteString("fee", cpMonth.Fee);
        writer.WriteString("funding", cpMonth.Funding);
    }
}
