/*
 * Holds one budget row whose money figures are kept as integer strings, checks those strings
 * against a signed-digits pattern, and converts the row to and from JSON.
 * CostBudgetRowJsonConverter.Read walks the reader token by token and fills one Option holder per
 * property. It then requires every property to be present, including the three nullable ones,
 * before it builds the row through the constructor. Write and WriteProperties reverse this and
 * always emit all ten properties, with explicit nulls for absent optional values, so output from
 * Write passes the presence checks in Read. Validation runs only when a caller invokes
 * IValidatableObject.Validate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Plain mutable holder: no setter checks anything, so a row can carry nulls or non-numeric
    /// figures until Validate reports them or WriteProperties rejects them.
    /// </summary>
    public class CostBudgetRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CostBudgetRow" /> class.
        /// </summary>
        /// <param name="id">Id (required).</param>
        /// <param name="label">Label (required).</param>
        /// <param name="amount">Amount (required).</param>
        /// <param name="actual">Actual (required).</param>
        /// <param name="remaining">Remaining (required).</param>
        /// <param name="forecast">Forecast (required).</param>
        /// <param name="overBudget">OverBudget (required).</param>
        /// <param name="wbsNodeId">wbsNodeId.</param>
        /// <param name="categoryId">categoryId.</param>
        /// <param name="remainingOverride">remainingOverride.</param>
        [JsonConstructor]
        public CostBudgetRow(string id, string label, string amount, string actual, string remaining, string forecast, bool overBudget, string? wbsNodeId = default, string? categoryId = default, string? remainingOverride = default)
        {
            // Assigns without checks; the required and not-nullable rules exist only in the
            // converter, so code that builds rows directly can pass null for the required strings.
            Id = id;
            Label = label;
            Amount = amount;
            Actual = actual;
            Remaining = remaining;
            Forecast = forecast;
            OverBudget = overBudget;
            // The three trailing parameters default to null, which WriteProperties writes as
            // explicit JSON nulls.
            WbsNodeId = wbsNodeId;
            CategoryId = categoryId;
            RemainingOverride = remainingOverride;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets Actual
        /// </summary>
        [JsonPropertyName("actual")]
        public string Actual { get; set; }

        /// <summary>
        /// Gets or Sets Remaining
        /// </summary>
        [JsonPropertyName("remaining")]
        public string Remaining { get; set; }

        /// <summary>
        /// Gets or Sets Forecast
        /// </summary>
        [JsonPropertyName("forecast")]
        public string Forecast { get; set; }

        /// <summary>
        /// Gets or Sets OverBudget
        /// </summary>
        [JsonPropertyName("overBudget")]
        public bool OverBudget { get; set; }

        /// <summary>
        /// Gets or Sets WbsNodeId
        /// </summary>
        [JsonPropertyName("wbsNodeId")]
        public string? WbsNodeId { get; set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public string? CategoryId { get; set; }

        /// <summary>
        /// Gets or Sets RemainingOverride
        /// </summary>
        [JsonPropertyName("remainingOverride")]
        public string? RemainingOverride { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null property appends nothing, leaving a line such as "  WbsNodeId: " with an
            // empty value; OverBudget appears as True or False.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CostBudgetRow {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Actual: ").Append(Actual).Append("\n");
            sb.Append("  Remaining: ").Append(Remaining).Append("\n");
            sb.Append("  Forecast: ").Append(Forecast).Append("\n");
            sb.Append("  OverBudget: ").Append(OverBudget).Append("\n");
            sb.Append("  WbsNodeId: ").Append(WbsNodeId).Append("\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  RemainingOverride: ").Append(RemainingOverride).Append("\n");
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
            // Each figure is checked only when it is non-null, so a null Amount, Actual, Remaining
            // or Forecast yields no result here but still makes WriteProperties throw.
            if (this.Amount != null)
            {
                // The pattern accepts an optional leading minus followed by one or more digits:
                // "1250" and "-40" pass, while "12.50", "+3", "1,000" and "" fail. Because
                // RegexOptions.ECMAScript is not set, \d also matches non-ASCII decimal digits.
                Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAmount.Match(this.Amount).Success)
                {
                    // Each failing field yields its own result naming that member, so a row with a
                    // bad Amount and a bad Forecast produces two results. The message shows the
                    // pattern text because Regex.ToString returns it.
                    yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
                }
            }

            if (this.Actual != null)
            {
                Regex regexActual = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexActual.Match(this.Actual).Success)
                {
                    yield return new ValidationResult("Invalid value for Actual, must match a pattern of " + regexActual, new [] { "Actual" });
                }
            }

            if (this.Remaining != null)
            {
                Regex regexRemaining = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexRemaining.Match(this.Remaining).Success)
                {
                    yield return new ValidationResult("Invalid value for Remaining, must match a pattern of " + regexRemaining, new [] { "Remaining" });
                }
            }

            if (this.Forecast != null)
            {
                Regex regexForecast = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexForecast.Match(this.Forecast).Success)
                {
                    yield return new ValidationResult("Invalid value for Forecast, must match a pattern of " + regexForecast, new [] { "Forecast" });
                }
            }

            // RemainingOverride uses the same pattern, but it is the one checked field whose null
            // the converter also accepts in both directions.
            if (this.RemainingOverride != null)
            {
                Regex regexRemainingOverride = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.RemainingOverride != null && !regexRemainingOverride.Match(this.RemainingOverride).Success)
                {
                    yield return new ValidationResult("Invalid value for RemainingOverride, must match a pattern of " + regexRemainingOverride, new [] { "RemainingOverride" });
                }
            }

            // The results are produced lazily, so no check runs until the caller enumerates the
            // sequence.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CostBudgetRow" />
    /// </summary>
    public class CostBudgetRowJsonConverter : JsonConverter<CostBudgetRow>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostBudgetRow" />
        /// </summary>
        /// <exception cref="System.ArgumentException"></exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        public override CostBudgetRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used below to recognise this value's own closing token
            // and to match only direct child property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or a null, is rejected with JsonException
            // before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder starts unset and becomes set once its property name is seen, even when
            // the value is JSON null, which lets the checks after the loop tell a missing property
            // from a null one.
            Option<string> id = default;
            Option<string> label = default;
            Option<string> amount = default;
            Option<string> actual = default;
            Option<string> remaining = default;
            Option<string> forecast = default;
            // Read as bool? so that a JSON null is stored instead of making GetBoolean throw; the
            // not-nullable check below then reports it.
            Option<bool?> overBudget = default;
            Option<string?> wbsNodeId = default;
            Option<string?> categoryId = default;
            Option<string?> remainingOverride = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the starting token are matched, so properties
                // inside nested objects, such as the value of an unknown property, are read past
                // without being taken for this row's own.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the switch then
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which is caught after the
                            // loop, and throws InvalidOperationException for a number or a
                            // boolean, so figures must arrive as JSON strings like "1250".
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "actual":
                            actual = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "remaining":
                            remaining = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "forecast":
                            forecast = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "overBudget":
                            // GetBoolean throws InvalidOperationException for any non-boolean
                            // token, including the string "true".
                            overBudget = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "wbsNodeId":
                            // A JSON null here becomes a set holder with a null value, which
                            // passes every later check.
                            wbsNodeId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "categoryId":
                            categoryId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "remainingOverride":
                            remainingOverride = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown names are ignored; later loop passes consume their value tokens,
                        // and the depth test filters those tokens out.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. For example, input that lacks "label"
            // and has a null "id" throws ArgumentException for label, not ArgumentNullException
            // for id.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(id));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(label));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(amount));

            if (!actual.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(actual));

            if (!remaining.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(remaining));

            if (!forecast.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(forecast));

            if (!overBudget.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(overBudget));

            // The three nullable properties must still appear in the JSON: {"wbsNodeId": null}
            // satisfies this check, but leaving out the key throws.
            if (!wbsNodeId.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(wbsNodeId));

            if (!categoryId.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(categoryId));

            if (!remainingOverride.IsSet)
                throw new ArgumentException("Property is required for class CostBudgetRow.", nameof(remainingOverride));

            // A property present with a JSON null throws ArgumentNullException, which differs from
            // the ArgumentException thrown for an absent one.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostBudgetRow.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CostBudgetRow.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class CostBudgetRow.");

            if (actual.IsSet && actual.Value == null)
                throw new ArgumentNullException(nameof(actual), "Property is not nullable for class CostBudgetRow.");

            if (remaining.IsSet && remaining.Value == null)
                throw new ArgumentNullException(nameof(remaining), "Property is not nullable for class CostBudgetRow.");

            if (forecast.IsSet && forecast.Value == null)
                throw new ArgumentNullException(nameof(forecast), "Property is not nullable for class CostBudgetRow.");

            if (overBudget.IsSet && overBudget.Value == null)
                throw new ArgumentNullException(nameof(overBudget), "Property is not nullable for class CostBudgetRow.");

            // By this point every required value is known to be non-null, so
            // overBudget.Value!.Value unwraps the bool? safely; the nullable values pass through
            // and may be null.
            return new CostBudgetRow(id.Value!, label.Value!, amount.Value!, actual.Value!, remaining.Value!, forecast.Value!, overBudget.Value!.Value!, wbsNodeId.Value!, categoryId.Value!, remainingOverride.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CostBudgetRow" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CostBudgetRow costBudgetRow, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only the members, so this method supplies the surrounding
            // braces.
            writer.WriteStartObject();

            WriteProperties(writer, costBudgetRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostBudgetRow" />
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CostBudgetRow costBudgetRow, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required-string checks all come before the first property write, so a null
            // required property throws after Write has emitted only the opening brace.
            if (costBudgetRow.Id == null)
                throw new ArgumentNullException(nameof(costBudgetRow.Id), "Property is required for class CostBudgetRow.");

            if (costBudgetRow.Label == null)
                throw new ArgumentNullException(nameof(costBudgetRow.Label), "Property is required for class CostBudgetRow.");

            if (costBudgetRow.Amount == null)
                throw new ArgumentNullException(nameof(costBudgetRow.Amount), "Property is required for class CostBudgetRow.");

            if (costBudgetRow.Actual == null)
                throw new ArgumentNullException(nameof(costBudgetRow.Actual), "Property is required for class CostBudgetRow.");

            if (costBudgetRow.Remaining == null)
                throw new ArgumentNullException(nameof(costBudgetRow.Remaining), "Property is required for class CostBudgetRow.");

            if (costBudgetRow.Forecast == null)
                throw new ArgumentNullException(nameof(costBudgetRow.Forecast), "Property is required for class CostBudgetRow.");

            // Figures are written as JSON strings, the form that Read's GetString calls require.
            writer.WriteString("id", costBudgetRow.Id);

            writer.WriteString("label", costBudgetRow.Label);

            writer.WriteString("amount", costBudgetRow.Amount);

            writer.WriteString("actual", costBudgetRow.Actual);

            writer.WriteString("remaining", costBudgetRow.Remaining);

            writer.WriteString("forecast", costBudgetRow.Forecast);

            // OverBudget is a non-nullable bool, so it needs no check and is always written.
            writer.WriteBoolean("overBudget", costBudgetRow.OverBudget);

            // A null optional value is written as an explicit null rather than left out, because
            // Read throws when any of these keys is missing.
            if (costBudgetRow.WbsNodeId != null)
                writer.WriteString("wbsNodeId", costBudgetRow.WbsNodeId);
            else
                writer.WriteNull("wbsNodeId");

            if (costBudgetRow.CategoryId != null)
                writer.WriteString("categoryId", costBudgetRow.CategoryId);
            else
                writer.WriteNull("categoryId");

            if (costBudgetRow.RemainingOverride != null)
                writer.WriteString("remainingOverride", costBudgetRow.RemainingOverride);
            else
                writer.WriteNull("remainingOverride");
        }
    }
}
