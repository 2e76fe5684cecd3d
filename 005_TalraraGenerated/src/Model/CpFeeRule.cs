/*
 * Models a fee rule object with a required version, method and effectiveFromStatement and three
 * optional fields: rate, tiers and fixedFee. Optional values live in Option wrappers that record
 * whether each was supplied, and the public properties read and write through them. The
 * converter's Read collects one object's top-level keys, requires the three mandatory ones,
 * rejects JSON null for any key present, and builds the rule. Write emits the mandatory keys in a
 * fixed order and each optional key only when set. Validate enforces a 0 to 1 range on rate and a
 * decimal pattern on fixedFee, apart from the converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpFeeRule
    /// </summary>
    public class CpFeeRule : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpFeeRule" /> class.
        /// </summary>
        /// <param name="varVersion">varVersion (required).</param>
        /// <param name="method">method (required).</param>
        /// <param name="effectiveFromStatement">effectiveFromStatement (required).</param>
        /// <param name="rate">rate.</param>
        /// <param name="tiers">tiers.</param>
        /// <param name="fixedFee">Decimal string when method is fixed-fee (required when method is fixed-fee). (optional)</param>
        [JsonConstructor]
        public CpFeeRule(int varVersion, CpFeeMethod method, int effectiveFromStatement, Option<double?> rate = default, Option<List<CpFeeTier>?> tiers = default, Option<string?> fixedFee = default)
        {
            // The three required values are plain properties with no Option, so they have no unset
            // state and Write always emits them; VarVersion travels under the JSON key "version".
            VarVersion = varVersion;
            Method = method;
            EffectiveFromStatement = effectiveFromStatement;
            RateOption = rate;
            TiersOption = tiers;
            FixedFeeOption = fixedFee;
        }

        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [JsonPropertyName("method")]
        public CpFeeMethod Method { get; set; }

        /// <summary>
        /// Gets or Sets VarVersion
        /// </summary>
        [JsonPropertyName("version")]
        public int VarVersion { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveFromStatement
        /// </summary>
        [JsonPropertyName("effectiveFromStatement")]
        public int EffectiveFromStatement { get; set; }

        /// <summary>
        /// Used to track the state of Rate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> RateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public double? Rate { get { return this.RateOption.Value; } set { this.RateOption = new(value); } }

        /// <summary>
        /// Used to track the state of Tiers
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<CpFeeTier>?> TiersOption { get; private set; }

        /// <summary>
        /// Gets or Sets Tiers
        /// </summary>
        [JsonPropertyName("tiers")]
        public List<CpFeeTier>? Tiers { get { return this.TiersOption.Value; } set { this.TiersOption = new(value); } }

        /// <summary>
        /// Decimal string when method is fixed-fee (required when method is fixed-fee).
        /// </summary>
        /// <value>Decimal string when method is fixed-fee (required when method is fixed-fee).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FixedFeeOption { get; private set; }

        /// <summary>
        /// Decimal string when method is fixed-fee (required when method is fixed-fee).
        /// </summary>
        /// <value>Decimal string when method is fixed-fee (required when method is fixed-fee).</value>
        [JsonPropertyName("fixedFee")]
        public string? FixedFee { get { return this.FixedFeeOption.Value; } set { this.FixedFeeOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Tiers is appended as an object, so a set list prints its type name rather than its
            // items, and unset values print nothing after their label.
            var sb = new StringBuilder();
            sb.Append("class CpFeeRule {\n");
            sb.Append("  VarVersion: ").Append(VarVersion).Append("\n");
            sb.Append("  Method: ").Append(Method).Append("\n");
            sb.Append("  EffectiveFromStatement: ").Append(EffectiveFromStatement).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Tiers: ").Append(Tiers).Append("\n");
            sb.Append("  FixedFee: ").Append(FixedFee).Append("\n");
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
            // Rate must lie in 0 to 1 inclusive: 1.2 yields the first result, -0.1 the second, and
            // 0, 0.35 and 1 pass; a set but null Rate makes both lifted comparisons false, so it
            // yields nothing.
            if (this.RateOption.IsSet && this.Rate > (double?)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must be a value less than or equal to 1.", new[] { "Rate" });
            }
            if (this.RateOption.IsSet && this.Rate < (double?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must be a value greater than or equal to 0.", new[] { "Rate" });
            }
            // The pattern runs only for a set, non-null fixedFee; besides the forms that pass,
            // values such as "1e3", "12." or ".5" fail because a dot must have digits on both
            // sides and exponents are not allowed.
            if (this.FixedFeeOption.IsSet && this.FixedFee != null)
            {
                // FixedFee (string) pattern
                var regexFixedFee = new System.Text.RegularExpressions.Regex(@"^-?\d+(\.\d+)?$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // The pattern accepts an optional minus, digits and an optional fractional part, so
                // "250", "-3" and "12.50" pass.
                if (this.FixedFee != null && !regexFixedFee.Match(this.FixedFee).Success)
                {
                    // The message embeds the pattern text, since concatenating the Regex uses its
                    // ToString.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FixedFee, must match a pattern of " + regexFixedFee, new [] { "FixedFee" });
                }
            }
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="CpFeeRule" />
    /// </summary>
    public class CpFeeRuleJsonConverter : JsonConverter<CpFeeRule>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpFeeRule" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override CpFeeRule Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the opening token's depth so only this object's own keys are read and only
            // its matching closing token ends the loop; nested structures inside values are walked
            // over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the opening token; a bare string, number or null is
            // rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All six locals are nullable Options, the three required ones included, so after the
            // loop a missing key and a key given as JSON null can be told apart and reported with
            // different exceptions.
            Option<int?> varVersion = default;
            Option<CpFeeMethod?> method = default;
            Option<int?> effectiveFromStatement = default;
            Option<double?> rate = default;
            Option<List<CpFeeTier>?> tiers = default;
            Option<string?> fixedFee = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys of this object sit one level below the opening token; for an object opened
                // at depth 0 they are at depth 1, while keys inside tier objects are deeper and
                // ignored here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value, which the matching case reads from the
                    // current token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "version":
                            // GetInt32 throws for a number that does not fit a whole int, such as
                            // 1.5 or 3000000000; JSON null is kept as a null value and rejected
                            // after the loop.
                            varVersion = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "method":
                            // The method string is parsed through jsonSerializerOptions, so its
                            // accepted spelling depends on the converter registered there for
                            // CpFeeMethod?, whereas Write below maps the enum with
                            // CpFeeMethodValueConverter directly.
                            method = new Option<CpFeeMethod?>(JsonSerializer.Deserialize<CpFeeMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "effectiveFromStatement":
                            effectiveFromStatement = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "rate":
                            // GetDouble reads any JSON number, such as 0.05; the 0 to 1 range is
                            // checked only by Validate, not here.
                            rate = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "tiers":
                            // The serializer consumes the whole tiers array and leaves the reader
                            // on its closing bracket, so the outer loop resumes at the next key; a
                            // JSON null gives a null list that the check below rejects.
                            tiers = new Option<List<CpFeeTier>?>(JsonSerializer.Deserialize<List<CpFeeTier>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fixedFee":
                            // GetString returns null for a JSON null value and throws for a
                            // non-string token; a null is rejected after the loop.
                            fixedFee = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored, and any nested value they hold is skipped by
                        // the outer loop.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, in the order version, method,
            // effectiveFromStatement, so the first missing key names the ArgumentException.
            if (!varVersion.IsSet)
                throw new ArgumentException("Property is required for class CpFeeRule.", nameof(varVersion));

            if (!method.IsSet)
                throw new ArgumentException("Property is required for class CpFeeRule.", nameof(method));

            if (!effectiveFromStatement.IsSet)
                throw new ArgumentException("Property is required for class CpFeeRule.", nameof(effectiveFromStatement));

            // A key that is present but null throws ArgumentNullException; for example
            // {"version":2,"method":"fixed-fee","effectiveFromStatement":1,"rate":null} fails on
            // rate.
            if (varVersion.IsSet && varVersion.Value == null)
                throw new ArgumentNullException(nameof(varVersion), "Property is not nullable for class CpFeeRule.");

            if (method.IsSet && method.Value == null)
                throw new ArgumentNullException(nameof(method), "Property is not nullable for class CpFeeRule.");

            if (effectiveFromStatement.IsSet && effectiveFromStatement.Value == null)
                throw new ArgumentNullException(nameof(effectiveFromStatement), "Property is not nullable for class CpFeeRule.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class CpFeeRule.");

            if (tiers.IsSet && tiers.Value == null)
                throw new ArgumentNullException(nameof(tiers), "Property is not nullable for class CpFeeRule.");

            if (fixedFee.IsSet && fixedFee.Value == null)
                throw new ArgumentNullException(nameof(fixedFee), "Property is not nullable for class CpFeeRule.");

            // Each required value is unwrapped twice, first the Option and then the nullable,
            // which the checks above guarantee are present; the optional Options pass on with
            // their set state intact.
            return new CpFeeRule(varVersion.Value!.Value!, method.Value!.Value!, effectiveFromStatement.Value!.Value!, rate, tiers, fixedFee);
        }

        /// <summary>
        /// Serializes a <see cref="CpFeeRule" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpFeeRule cpFeeRule, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces, while WriteProperties writes only the key/value
            // pairs and can be used on a writer already inside an object.
            writer.WriteStartObject();

            WriteProperties(writer, cpFeeRule, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CpFeeRule" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpFeeRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CpFeeRule cpFeeRule, JsonSerializerOptions jsonSerializerOptions)
        {

            // These checks reject a set Option holding null, which assigning null through a setter
            // can produce, so tiers or fixedFee never go out as JSON null.
            if (cpFeeRule.TiersOption.IsSet && cpFeeRule.Tiers == null)
                throw new ArgumentNullException(nameof(cpFeeRule.Tiers), "Property is required for class CpFeeRule.");

            if (cpFeeRule.FixedFeeOption.IsSet && cpFeeRule.FixedFee == null)
                throw new ArgumentNullException(nameof(cpFeeRule.FixedFee), "Property is required for class CpFeeRule.");

            // The required keys are written first and always, in the order version, method,
            // effectiveFromStatement.
            writer.WriteNumber("version", cpFeeRule.VarVersion);

            // ToJsonValue maps, for example, CpFeeMethodPercentageWithCap to "percentage-with-cap"
            // and throws NotImplementedException for any value outside the five members, including
            // the default 0.
            var methodRawValue = CpFeeMethodValueConverter.ToJsonValue(cpFeeRule.Method);
            writer.WriteString("method", methodRawValue);
            writer.WriteNumber("effectiveFromStatement", cpFeeRule.EffectiveFromStatement);

            // Rate is written as a JSON number only when set, so an unset rate leaves no key at
            // all.
            if (cpFeeRule.RateOption.IsSet)
                writer.WriteNumber("rate", cpFeeRule.RateOption.Value!.Value);

            if (cpFeeRule.TiersOption.IsSet)
            {
                // The property name is written first and the list is then serialized with the
                // supplied options, so each CpFeeTier goes through whatever converter those
                // options provide.
                writer.WritePropertyName("tiers");
                JsonSerializer.Serialize(writer, cpFeeRule.Tiers, jsonSerializerOptions);
            }
            // fixedFee is written as a JSON string, keeping its decimal text, such as "12.50",
            // exactly as stored.
            if (cpFeeRule.FixedFeeOption.IsSet)
                writer.WriteString("fixedFee", cpFeeRule.FixedFee);
        }
    }
}
