/*
 * Holds a cost budget as a list of rows plus four totals kept as integer strings, and converts it
 * to and from JSON by hand. The converter's Read walks the token stream and stores each known
 * property in an Option, so a property that never appeared can be told apart from one sent as
 * null. It then rejects missing properties, then null ones, and only after that calls the
 * constructor. WriteProperties applies the same null rule before it writes. Validate is separate
 * from both paths: neither Read nor Write calls it, so a total such as "12.5" still passes through
 * JSON unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CostBudget
    /// </summary>
    public partial class CostBudget : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostBudget" /> class
        /// </summary>
        [JsonConstructor]
        public CostBudget(List<CostBudgetRow> rows, string total, string actual, string forecast, string unbudgetedActual)
        {
            // The constructor stores its arguments as given and checks nothing. Null checks happen
            // in the converter, and the integer-string rule is applied only in Validate.
            Rows = rows;
            Total = total;
            Actual = actual;
            Forecast = forecast;
            UnbudgetedActual = unbudgetedActual;
        }

        /// <summary>
        /// Gets or Sets Rows
        /// </summary>
        [JsonPropertyName("rows")]
        public List<CostBudgetRow> Rows { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [JsonPropertyName("total")]
        public string Total { get; set; }

        /// <summary>
        /// Gets or Sets Actual
        /// </summary>
        [JsonPropertyName("actual")]
        public string Actual { get; set; }

        /// <summary>
        /// Gets or Sets Forecast
        /// </summary>
        [JsonPropertyName("forecast")]
        public string Forecast { get; set; }

        /// <summary>
        /// Gets or Sets UnbudgetedActual
        /// </summary>
        [JsonPropertyName("unbudgetedActual")]
        public string UnbudgetedActual { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Rows goes through StringBuilder.Append(object), which prints the list's type name
            // rather than its rows. The totals are printed raw, one per line.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostBudget {\n");
            sb.Append("  Rows: ").Append(Rows).Append("\n");
            sb.Append("  Total: ").Append(Total).Append("\n");
            sb.Append("  Actual: ").Append(Actual).Append("\n");
            sb.Append("  Forecast: ").Append(Forecast).Append("\n");
            sb.Append("  UnbudgetedActual: ").Append(UnbudgetedActual).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Total (string) pattern
            Regex regexTotal = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Validate is an iterator, so each check runs only when the caller enumerates that
            // far. A null Total is skipped rather than reported. Otherwise the value must be an
            // optional minus sign followed by at least one digit: "-1250" passes, while "12.50",
            // "+5" and "" each yield one result.
            if (Total != null && false == regexTotal.Match(Total).Success)
            {
                // Concatenating the Regex appends its ToString, which is the pattern text. The
                // member list names the property so validators can attach the error to Total.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Total, must match a pattern of " + regexTotal, new [] { "Total" });
            }

            // Actual (string) pattern
            Regex regexActual = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Actual follows the same rule and the same null skip. A new Regex object is built for
            // each check on every enumeration.
            if (Actual != null && false == regexActual.Match(Actual).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Actual, must match a pattern of " + regexActual, new [] { "Actual" });
            }

            // Forecast (string) pattern
            Regex regexForecast = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Forecast follows the same rule as Total, so "0" and "-0" both pass.
            if (Forecast != null && false == regexForecast.Match(Forecast).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Forecast, must match a pattern of " + regexForecast, new [] { "Forecast" });
            }

            // UnbudgetedActual (string) pattern
            Regex regexUnbudgetedActual = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // UnbudgetedActual follows the same rule. A failure here is reported independently of
            // the three checks above, so one call can yield up to four results.
            if (UnbudgetedActual != null && false == regexUnbudgetedActual.Match(UnbudgetedActual).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnbudgetedActual, must match a pattern of " + regexUnbudgetedActual, new [] { "UnbudgetedActual" });
            }
        }
    }
    /// <summary>
    /// A Json converter for type CostBudget
    /// </summary>
    public class CostBudgetJsonConverter : JsonConverter<CostBudget>
    {
        /// <summary>
        /// Returns a CostBudget from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostBudget Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks this object's level. The loop uses it to pick
            // out direct children and to find the matching closing token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the value's first token. Anything other than an object
            // or array start fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted too. Its elements sit one level deeper than a direct
            // property would, so no property name matches, every Option stays unset, and the
            // required check for rows throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option counts as unset. This is how the checks after the loop detect a
            // property that never appeared in the input.
            Option<List<CostBudgetRow>> rows = default;
            Option<string> total = default;
            Option<string> actual = default;
            Option<string> forecast = default;
            Option<string> unbudgetedActual = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the end token at the starting depth. End tokens of nested
                // rows or of ignored values are deeper, so they do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property name one level below the start is a direct member. Names inside
                // nested objects, such as those within rows, fail the depth test and are passed
                // over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This moves from the property name to its value token, so the case below
                    // reads the value rather than the name.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "rows":
                            // The serializer reads the whole rows array and leaves the reader on
                            // its closing bracket. The next loop turn therefore continues after
                            // the array.
                            rows = new Option<List<CostBudgetRow>>(JsonSerializer.Deserialize<List<CostBudgetRow>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "total":
                            // GetString accepts a JSON string or null. A number such as 1250
                            // without quotes makes it throw InvalidOperationException, so totals
                            // must arrive quoted. A null value is stored as a set Option and is
                            // rejected below.
                            total = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "actual":
                            actual = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "forecast":
                            forecast = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "unbudgetedActual":
                            unbudgetedActual = new Option<string>(utf8JsonReader.GetString());
                            break;
                        // Unknown properties are ignored. If such a value is an object or array,
                        // the loop steps through its tokens, and their deeper depth keeps them
                        // from being read or ending the loop.
                        default:
                            break;
                    }
                }
            }

            // All five presence checks run before any null check, so an input that lacks total and
            // has rows set to null reports the missing total first. These failures surface as
            // ArgumentException, not JsonException.
            if (rows.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudget.", nameof(rows));

            if (total.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudget.", nameof(total));

            if (actual.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudget.", nameof(actual));

            if (forecast.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudget.", nameof(forecast));

            if (unbudgetedActual.IsSet == false)
                throw new ArgumentException("Property is required for class CostBudget.", nameof(unbudgetedActual));

            // A property sent explicitly as null passes the presence check but fails here with
            // ArgumentNullException.
            if (rows.IsSet && rows.Value == null)
                throw new ArgumentNullException(nameof(rows), "Property is not nullable for class CostBudget.");

            if (total.IsSet && total.Value == null)
                throw new ArgumentNullException(nameof(total), "Property is not nullable for class CostBudget.");

            if (actual.IsSet && actual.Value == null)
                throw new ArgumentNullException(nameof(actual), "Property is not nullable for class CostBudget.");

            if (forecast.IsSet && forecast.Value == null)
                throw new ArgumentNullException(nameof(forecast), "Property is not nullable for class CostBudget.");

            if (unbudgetedActual.IsSet && unbudgetedActual.Value == null)
                throw new ArgumentNullException(nameof(unbudgetedActual), "Property is not nullable for class CostBudget.");

            // This line is reached only when all five values are present and non-null.
            return new CostBudget(rows.Value, total.Value, actual.Value, forecast.Value, unbudgetedActual.Value);
        }

        /// <summary>
        /// Serializes a CostBudget
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costBudget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostBudget costBudget, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write opens the object, lets WriteProperties fill it and closes it. A throw from
            // WriteProperties leaves the opening brace already written.
            writer.WriteStartObject();

            WriteProperties(writer, costBudget, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes CostBudget properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costBudget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostBudget costBudget, JsonSerializerOptions jsonSerializerOptions)
        {
            // All five null checks come before the first property is written. A null value
            // therefore leaves no partial property list behind the opening brace.
            if (costBudget.Rows == null)
                throw new ArgumentNullException(nameof(costBudget.Rows), "Property is required for class CostBudget.");

            if (costBudget.Total == null)
                throw new ArgumentNullException(nameof(costBudget.Total), "Property is required for class CostBudget.");

            if (costBudget.Actual == null)
                throw new ArgumentNullException(nameof(costBudget.Actual), "Property is required for class CostBudget.");

            if (costBudget.Forecast == null)
                throw new ArgumentNullException(nameof(costBudget.Forecast), "Property is required for class CostBudget.");

            if (costBudget.UnbudgetedActual == null)
                throw new ArgumentNullException(nameof(costBudget.UnbudgetedActual), "Property is required for class CostBudget.");

            writer.WritePropertyName("rows");
            // The rows are written with the caller's options, so any converter registered there
            // for CostBudgetRow is used for each element.
            JsonSerializer.Serialize(writer, costBudget.Rows, jsonSerializerOptions);
            // The totals are written as JSON strings, such as "total":"-1250", which matches what
            // Read expects from GetString.
            writer.WriteString("total", costBudget.Total);
            writer.WriteString("actual", costBudget.Actual);
            writer.WriteString("forecast", costBudget.Forecast);
            writer.WriteString("unbudgetedActual", costBudget.UnbudgetedActual);
        }
    }
}
