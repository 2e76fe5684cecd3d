/*
 * Carries the figures of one make-versus-buy comparison and converts them to and from JSON; no
 * arithmetic on the figures happens here. Most figures are decimal strings, WasteTiePct is a
 * double, Quotes is a list of SupplierQuote items, and Scope, Lock and Breach are optional.
 * MakeVsBuyJsonConverter.Read collects one object's top-level keys into Option locals, rejects
 * missing keys and disallowed nulls, and then calls the constructor. Write and WriteProperties
 * emit the same keys, writing explicit nulls for breakEvenVolume, lock and breach, so Read finds
 * those keys again. Validate checks the eleven string figures against a numeric text pattern and
 * yields one result for each bad figure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// MakeVsBuy
    /// </summary>
    public class MakeVsBuy : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MakeVsBuy" /> class.
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="volume">Total order volume entering the decision (required).</param>
        /// <param name="directPerUnit">Direct material cost per unit (required).</param>
        /// <param name="wastePerUnit">Scrap or off-spec material per unit (required).</param>
        /// <param name="handlingPerUnit">Handling and logistics per unit (required).</param>
        /// <param name="rentalLump">Fixed rental or tooling lump component (required).</param>
        /// <param name="rentalPerUnit">Variable rental or amortisation per unit (required).</param>
        /// <param name="internalVariablePerUnit">Internal variable cost per unit (required).</param>
        /// <param name="internalPerUnit">Fully-loaded internal cost per unit (required).</param>
        /// <param name="externalPerUnit">External quoted cost per unit (required).</param>
        /// <param name="savingPerUnit">Make-versus-buy saving per unit (required).</param>
        /// <param name="breakEvenVolume">Crossover volume where make and buy cost cross, if modelled.</param>
        /// <param name="wasteTiePct">Waste tie percentage; NaN disables (required).</param>
        /// <param name="quotes">Supplier quote bands (required).</param>
        /// <param name="lock"></param>
        /// <param name="breach"></param>
        [JsonConstructor]
        public MakeVsBuy(string volume, string directPerUnit, string wastePerUnit, string handlingPerUnit, string rentalLump, string rentalPerUnit, string internalVariablePerUnit, string internalPerUnit, string externalPerUnit, string savingPerUnit, double wasteTiePct, List<SupplierQuote> quotes, string? breakEvenVolume = default, Option<QuoteScope?> scope = default, Lock? @lock = default, Breach? breach = default)
        {
            // Stores every argument unchanged, with no null or format checks. Text format is
            // enforced only when Validate runs, and required values are checked only by the
            // converter when reading or writing.
            Volume = volume;
            DirectPerUnit = directPerUnit;
            WastePerUnit = wastePerUnit;
            HandlingPerUnit = handlingPerUnit;
            RentalLump = rentalLump;
            RentalPerUnit = rentalPerUnit;
            InternalVariablePerUnit = internalVariablePerUnit;
            InternalPerUnit = internalPerUnit;
            ExternalPerUnit = externalPerUnit;
            SavingPerUnit = savingPerUnit;
            WasteTiePct = wasteTiePct;
            Quotes = quotes;
            BreakEvenVolume = breakEvenVolume;
            // The option is stored as given, not through the Scope setter, so a set or unset state
            // coming from the caller or from Read is kept. Scope reads ScopeOption.Value, and its
            // setter replaces the whole option with a new one built from the value.
            ScopeOption = scope;
            // The this. qualifier and the @ prefix are needed because lock is a C# keyword. The
            // parameter is nullable and defaults to null, so Lock may stay null.
            this.Lock = @lock;
            this.Breach = breach;
        }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<QuoteScope?> ScopeOption { get; private set; }

        /// <summary>
        /// Gets or Sets Scope
        /// </summary>
        [JsonPropertyName("scope")]
        public QuoteScope? Scope { get { return this.ScopeOption.Value; } set { this.ScopeOption = new(value); } }

        /// <summary>
        /// Total order volume entering the decision
        /// </summary>
        /// <value>Total order volume entering the decision</value>
        [JsonPropertyName("volume")]
        public string Volume { get; set; }

        /// <summary>
        /// Direct material cost per unit
        /// </summary>
        /// <value>Direct material cost per unit</value>
        [JsonPropertyName("directPerUnit")]
        public string DirectPerUnit { get; set; }

        /// <summary>
        /// Scrap or off-spec material per unit
        /// </summary>
        /// <value>Scrap or off-spec material per unit</value>
        [JsonPropertyName("wastePerUnit")]
        public string WastePerUnit { get; set; }

        /// <summary>
        /// Handling and logistics per unit
        /// </summary>
        /// <value>Handling and logistics per unit</value>
        [JsonPropertyName("handlingPerUnit")]
        public string HandlingPerUnit { get; set; }

        /// <summary>
        /// Fixed rental or tooling lump component
        /// </summary>
        /// <value>Fixed rental or tooling lump component</value>
        [JsonPropertyName("rentalLump")]
        public string RentalLump { get; set; }

        /// <summary>
        /// Variable rental or amortisation per unit
        /// </summary>
        /// <value>Variable rental or amortisation per unit</value>
        [JsonPropertyName("rentalPerUnit")]
        public string RentalPerUnit { get; set; }

        /// <summary>
        /// Internal variable cost per unit
        /// </summary>
        /// <value>Internal variable cost per unit</value>
        [JsonPropertyName("internalVariablePerUnit")]
        public string InternalVariablePerUnit { get; set; }

        /// <summary>
        /// Fully-loaded internal cost per unit
        /// </summary>
        /// <value>Fully-loaded internal cost per unit</value>
        [JsonPropertyName("internalPerUnit")]
        public string InternalPerUnit { get; set; }

        /// <summary>
        /// External quoted cost per unit
        /// </summary>
        /// <value>External quoted cost per unit</value>
        [JsonPropertyName("externalPerUnit")]
        public string ExternalPerUnit { get; set; }

        /// <summary>
        /// Make-versus-buy saving per unit
        /// </summary>
        /// <value>Make-versus-buy saving per unit</value>
        [JsonPropertyName("savingPerUnit")]
        public string SavingPerUnit { get; set; }

        /// <summary>
        /// Waste tie percentage; NaN disables
        /// </summary>
        /// <value>Waste tie percentage; NaN disables</value>
        [JsonPropertyName("wasteTiePct")]
        public double WasteTiePct { get; set; }

        /// <summary>
        /// Supplier quote bands
        /// </summary>
        /// <value>Supplier quote bands</value>
        [JsonPropertyName("quotes")]
        public List<SupplierQuote> Quotes { get; set; }

        /// <summary>
        /// Crossover volume where make and buy cost cross, if modelled
        /// </summary>
        /// <value>Crossover volume where make and buy cost cross, if modelled</value>
        [JsonPropertyName("breakEvenVolume")]
        public string? BreakEvenVolume { get; set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock? Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach? Breach { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump, one field per line, in the same order in which
            // WriteProperties emits the JSON keys. A null field prints nothing after its label,
            // because StringBuilder.Append adds nothing for a null string or object.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MakeVsBuy {\n");
            sb.Append("  Volume: ").Append(Volume).Append("\n");
            sb.Append("  DirectPerUnit: ").Append(DirectPerUnit).Append("\n");
            sb.Append("  WastePerUnit: ").Append(WastePerUnit).Append("\n");
            sb.Append("  HandlingPerUnit: ").Append(HandlingPerUnit).Append("\n");
            sb.Append("  RentalLump: ").Append(RentalLump).Append("\n");
            sb.Append("  RentalPerUnit: ").Append(RentalPerUnit).Append("\n");
            sb.Append("  InternalVariablePerUnit: ").Append(InternalVariablePerUnit).Append("\n");
            sb.Append("  InternalPerUnit: ").Append(InternalPerUnit).Append("\n");
            sb.Append("  ExternalPerUnit: ").Append(ExternalPerUnit).Append("\n");
            sb.Append("  SavingPerUnit: ").Append(SavingPerUnit).Append("\n");
            // Append(double) formats with the current culture, so 0.5 may print as 0,5 here, while
            // the JSON writer always uses a period.
            sb.Append("  WasteTiePct: ").Append(WasteTiePct).Append("\n");
            // List<T> does not override ToString, so this line prints the list's type name rather
            // than the quotes it holds.
            sb.Append("  Quotes: ").Append(Quotes).Append("\n");
            sb.Append("  BreakEvenVolume: ").Append(BreakEvenVolume).Append("\n");
            // Scope is a nullable value read through ScopeOption.Value, so a null scope prints an
            // empty value after the label.
            sb.Append("  Scope: ").Append(Scope).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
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
            // Runs eleven independent checks, one for each string figure. It yields a result for
            // every failure instead of stopping at the first, so a caller sees every bad field,
            // and each result names the property it concerns. A null value skips its check.
            // WasteTiePct and Quotes are not checked here.
            if (this.Volume != null)
            {
                // The pattern allows an optional leading minus sign, one or more digits and an
                // optional fraction with at least one digit. For example, "12", "-3" and "8.40"
                // pass, while "+4", ".5", "3.", "1e3", "1,000" and "" fail. In .NET, \d matches
                // any Unicode decimal digit, and $ also matches just before a final newline.
                Regex regexVolume = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexVolume.Match(this.Volume).Success)
                {
                    // The Regex object's ToString returns its pattern text, so the message shows
                    // the exact pattern that failed.
                    yield return new ValidationResult("Invalid value for Volume, must match a pattern of " + regexVolume, new [] { "Volume" });
                }
            }

            // Uses the same decimal rule as Volume. A negative cost such as "-0.25" still passes
            // because the pattern allows a minus sign.
            if (this.DirectPerUnit != null)
            {
                Regex regexDirectPerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexDirectPerUnit.Match(this.DirectPerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for DirectPerUnit, must match a pattern of " + regexDirectPerUnit, new [] { "DirectPerUnit" });
                }
            }

            // Only the text form is checked here; nothing compares WastePerUnit with DirectPerUnit
            // or any other figure.
            if (this.WastePerUnit != null)
            {
                Regex regexWastePerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexWastePerUnit.Match(this.WastePerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for WastePerUnit, must match a pattern of " + regexWastePerUnit, new [] { "WastePerUnit" });
                }
            }

            // Uses the same decimal rule again. Thousands separators or spaces, as in "1 200.5",
            // make the match fail.
            if (this.HandlingPerUnit != null)
            {
                Regex regexHandlingPerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexHandlingPerUnit.Match(this.HandlingPerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for HandlingPerUnit, must match a pattern of " + regexHandlingPerUnit, new [] { "HandlingPerUnit" });
                }
            }

            // RentalLump is the only figure with an integer-only pattern. "1200" and "-5" pass,
            // but "1200.50" fails and yields a result naming RentalLump.
            if (this.RentalLump != null)
            {
                Regex regexRentalLump = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!regexRentalLump.Match(this.RentalLump).Success)
                {
                    yield return new ValidationResult("Invalid value for RentalLump, must match a pattern of " + regexRentalLump, new [] { "RentalLump" });
                }
            }

            // RentalPerUnit takes the decimal pattern, unlike RentalLump above, so "0.75" passes
            // here.
            if (this.RentalPerUnit != null)
            {
                Regex regexRentalPerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexRentalPerUnit.Match(this.RentalPerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for RentalPerUnit, must match a pattern of " + regexRentalPerUnit, new [] { "RentalPerUnit" });
                }
            }

            // Same decimal rule. Each check builds and tests its own Regex, so the checks do not
            // depend on one another's results.
            if (this.InternalVariablePerUnit != null)
            {
                Regex regexInternalVariablePerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexInternalVariablePerUnit.Match(this.InternalVariablePerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for InternalVariablePerUnit, must match a pattern of " + regexInternalVariablePerUnit, new [] { "InternalVariablePerUnit" });
                }
            }

            // Same decimal rule. Nothing here ties InternalPerUnit to the internal variable cost
            // or to the other per-unit parts.
            if (this.InternalPerUnit != null)
            {
                Regex regexInternalPerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexInternalPerUnit.Match(this.InternalPerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for InternalPerUnit, must match a pattern of " + regexInternalPerUnit, new [] { "InternalPerUnit" });
                }
            }

            if (this.ExternalPerUnit != null)
            {
                // ExternalPerUnit accepts a fraction part: "8" and "8.40" both pass.
                // Other per-unit costs accept a fraction part too.
                Regex regexExternalPerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                // A currency sign or padding, as in "$8" or " 8.40", makes the match fail.
                if (!regexExternalPerUnit.Match(this.ExternalPerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for ExternalPerUnit, must match a pattern of " + regexExternalPerUnit, new [] { "ExternalPerUnit" });
                }
            }

            // A saving may be negative, so "-1.20" passes. The pattern checks only the text, and
            // nothing here ties the value to InternalPerUnit or ExternalPerUnit.
            if (this.SavingPerUnit != null)
            {
                Regex regexSavingPerUnit = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (!regexSavingPerUnit.Match(this.SavingPerUnit).Success)
                {
                    yield return new ValidationResult("Invalid value for SavingPerUnit, must match a pattern of " + regexSavingPerUnit, new [] { "SavingPerUnit" });
                }
            }

            // BreakEvenVolume is the only nullable string figure; a null value yields no result.
            if (this.BreakEvenVolume != null)
            {
                Regex regexBreakEvenVolume = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (this.BreakEvenVolume != null && !regexBreakEvenVolume.Match(this.BreakEvenVolume).Success)
                {
                    yield return new ValidationResult("Invalid value for BreakEvenVolume, must match a pattern of " + regexBreakEvenVolume, new [] { "BreakEvenVolume" });
                }
            }

            // Validate is an iterator, so its checks run only as the caller enumerates the
            // results.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="MakeVsBuy" />
    /// </summary>
    public class MakeVsBuyJsonConverter : JsonConverter<MakeVsBuy>
    {
        /// <summary>
        /// Deserializes json to <see cref="MakeVsBuy" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>MakeVsBuy</returns>
        /// <exception cref="JsonException"></exception>
        public override MakeVsBuy Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token, so that only this value's own keys are read
            // and its matching closing token is found, even when nested values use the same key
            // names. For a root object, StartObject is at depth 0, its keys are at depth 1, keys
            // inside a nested lock object are at depth 2, and the matching EndObject is back at
            // depth 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object start or an array start gets past this check. Any other token, such
            // as a bare string or null, throws JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start passes the check above, but the keys of objects inside the array sit
            // two levels below it. No key then meets the depth test, so Read finishes by throwing
            // for the missing volume.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and is replaced only when its key is seen. This lets
            // the IsSet checks after the loop tell a missing key from a key given as JSON null.
            Option<string?> volume = default;
            Option<string?> directPerUnit = default;
            Option<string?> wastePerUnit = default;
            Option<string?> handlingPerUnit = default;
            Option<string?> rentalLump = default;
            Option<string?> rentalPerUnit = default;
            Option<string?> internalVariablePerUnit = default;
            Option<string?> internalPerUnit = default;
            Option<string?> externalPerUnit = default;
            Option<string?> savingPerUnit = default;
            // A nullable double lets a JSON null be captured here and then rejected with a named
            // error after the loop.
            Option<double?> wasteTiePct = default;
            Option<List<SupplierQuote>?> quotes = default;
            Option<string?> breakEvenVolume = default;
            Option<QuoteScope?> scope = default;
            // The local is named varLock because lock is a C# keyword, so nameof(varLock) below
            // reports the parameter name "varLock".
            Option<Lock?> varLock = default;
            Option<Breach?> breach = default;

            // Each pass reads one token. Tokens that belong to nested values or to unknown keys
            // are read here too, but they fail the depth test and are ignored.
            while (utf8JsonReader.Read())
            {
                // Breaking on the matching end token leaves the reader on that token, which
                // System.Text.Json requires of a converter's Read.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A key belongs to this object only when it sits exactly one level below the start
                // token. Deeper keys, for example those inside a quote or a lock value, are
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value, so each case below reads the value token
                    // rather than the name.
                    utf8JsonReader.Read();

                    // Keys are matched by exact, case-sensitive literal strings, regardless of the
                    // naming or case options in the serializer options. A key not listed here
                    // falls to default, and the loop passes over its value's tokens. If a key
                    // appears twice, the later value overwrites the earlier one.
                    switch (propertyName)
                    {
                        case "volume":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number or any other non-string
                            // token. Figures must therefore arrive as strings such as "12.5", not
                            // as 12.5. A null is kept here and rejected after the loop; the ! only
                            // silences the compiler.
                            volume = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "directPerUnit":
                            directPerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "wastePerUnit":
                            wastePerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "handlingPerUnit":
                            handlingPerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rentalLump":
                            rentalLump = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rentalPerUnit":
                            rentalPerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "internalVariablePerUnit":
                            internalVariablePerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "internalPerUnit":
                            internalPerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "externalPerUnit":
                            externalPerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "savingPerUnit":
                            savingPerUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "wasteTiePct":
                            // A JSON number is read as a double, and a JSON null becomes null,
                            // which is rejected after the loop. A quoted number such as "0.5"
                            // makes GetDouble throw.
                            wasteTiePct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "quotes":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop resumes after it. The items are
                            // converted with the same options, and a JSON null yields null, which
                            // is rejected after the loop.
                            quotes = new Option<List<SupplierQuote>?>(JsonSerializer.Deserialize<List<SupplierQuote>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "breakEvenVolume":
                            // Unlike the other figures, a null breakEvenVolume is allowed and
                            // reaches the constructor as null.
                            breakEvenVolume = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scope":
                            // The serializer reads the value as a nullable QuoteScope. An explicit
                            // JSON null is rejected after the loop, while an absent key leaves
                            // scope unset, which is allowed.
                            scope = new Option<QuoteScope?>(JsonSerializer.Deserialize<QuoteScope?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lock":
                            // For lock and breach, a JSON null gives an option that is set but
                            // holds null, which the constructor accepts.
                            varLock = new Option<Lock?>(JsonSerializer.Deserialize<Lock?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before null checks. A body that lacks volume and also has a null
            // directPerUnit therefore reports volume first, as an ArgumentException rather than a
            // JsonException.
            if (!volume.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(volume));

            if (!directPerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(directPerUnit));

            if (!wastePerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(wastePerUnit));

            if (!handlingPerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(handlingPerUnit));

            if (!rentalLump.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(rentalLump));

            if (!rentalPerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(rentalPerUnit));

            if (!internalVariablePerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(internalVariablePerUnit));

            if (!internalPerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(internalPerUnit));

            if (!externalPerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(externalPerUnit));

            if (!savingPerUnit.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(savingPerUnit));

            if (!wasteTiePct.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(wasteTiePct));

            if (!quotes.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(quotes));

            // The breakEvenVolume, lock and breach keys must all appear, even though each may hold
            // null. WriteProperties always writes these three keys, so its own output passes.
            // Scope has no presence check and may be left out.
            if (!breakEvenVolume.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(breakEvenVolume));

            if (!varLock.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(varLock));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class MakeVsBuy.", nameof(breach));

            // The null checks cover the non-nullable values only. breakEvenVolume, lock and breach
            // are not checked here, so their nulls pass through to the constructor.
            if (volume.IsSet && volume.Value is null)
                throw new ArgumentNullException(nameof(volume), "Property is not nullable for class MakeVsBuy.");

            if (directPerUnit.IsSet && directPerUnit.Value is null)
                throw new ArgumentNullException(nameof(directPerUnit), "Property is not nullable for class MakeVsBuy.");

            if (wastePerUnit.IsSet && wastePerUnit.Value is null)
                throw new ArgumentNullException(nameof(wastePerUnit), "Property is not nullable for class MakeVsBuy.");

            if (handlingPerUnit.IsSet && handlingPerUnit.Value is null)
                throw new ArgumentNullException(nameof(handlingPerUnit), "Property is not nullable for class MakeVsBuy.");

            if (rentalLump.IsSet && rentalLump.Value is null)
                throw new ArgumentNullException(nameof(rentalLump), "Property is not nullable for class MakeVsBuy.");

            if (rentalPerUnit.IsSet && rentalPerUnit.Value is null)
                throw new ArgumentNullException(nameof(rentalPerUnit), "Property is not nullable for class MakeVsBuy.");

            if (internalVariablePerUnit.IsSet && internalVariablePerUnit.Value is null)
                throw new ArgumentNullException(nameof(internalVariablePerUnit), "Property is not nullable for class MakeVsBuy.");

            if (internalPerUnit.IsSet && internalPerUnit.Value is null)
                throw new ArgumentNullException(nameof(internalPerUnit), "Property is not nullable for class MakeVsBuy.");

            if (externalPerUnit.IsSet && externalPerUnit.Value is null)
                throw new ArgumentNullException(nameof(externalPerUnit), "Property is not nullable for class MakeVsBuy.");

            if (savingPerUnit.IsSet && savingPerUnit.Value is null)
                throw new ArgumentNullException(nameof(savingPerUnit), "Property is not nullable for class MakeVsBuy.");

            if (wasteTiePct.IsSet && wasteTiePct.Value is null)
                throw new ArgumentNullException(nameof(wasteTiePct), "Property is not nullable for class MakeVsBuy.");

            if (quotes.IsSet && quotes.Value is null)
                throw new ArgumentNullException(nameof(quotes), "Property is not nullable for class MakeVsBuy.");

            // Scope may be absent but not null: an explicit "scope": null throws here, while a
            // missing key reaches the constructor as an unset option.
            if (scope.IsSet && scope.Value is null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class MakeVsBuy.");

            // The checks above guarantee these values are non-null; the ! marks only silence
            // warnings. wasteTiePct.Value.Value unwraps the nullable double, and scope is passed
            // as the whole option so its unset state carries into the instance.
            return new MakeVsBuy(volume.Value!, directPerUnit.Value!, wastePerUnit.Value!, handlingPerUnit.Value!, rentalLump.Value!, rentalPerUnit.Value!, internalVariablePerUnit.Value!, internalPerUnit.Value!, externalPerUnit.Value!, savingPerUnit.Value!, wasteTiePct.Value!.Value!, quotes.Value!, breakEvenVolume.Value, scope, varLock.Value, breach.Value);
        }

        /// <summary>
        /// Serializes a <see cref="MakeVsBuy" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="makeVsBuy"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(Utf8JsonWriter writer, MakeVsBuy makeVsBuy, JsonSerializerOptions jsonSerializerOptions)
        {
            // Wraps the properties in one JSON object. WriteProperties does the checks and writes
            // the keys, so it can also be called on a writer that already has an object open.
            writer.WriteStartObject();
            WriteProperties(writer, makeVsBuy, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="MakeVsBuy" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="makeVsBuy"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, MakeVsBuy makeVsBuy, JsonSerializerOptions jsonSerializerOptions)
        {
            // All required-reference checks run before any property is written, so a null required
            // field throws without writing any key. WasteTiePct is a double and needs no check,
            // while BreakEvenVolume, Scope, Lock and Breach may be null.
            if (makeVsBuy.Volume == null)
                throw new ArgumentNullException(nameof(makeVsBuy.Volume), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.DirectPerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.DirectPerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.WastePerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.WastePerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.HandlingPerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.HandlingPerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.RentalLump == null)
                throw new ArgumentNullException(nameof(makeVsBuy.RentalLump), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.RentalPerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.RentalPerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.InternalVariablePerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.InternalVariablePerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.InternalPerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.InternalPerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.ExternalPerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.ExternalPerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.SavingPerUnit == null)
                throw new ArgumentNullException(nameof(makeVsBuy.SavingPerUnit), "Property is required for class MakeVsBuy.");

            if (makeVsBuy.Quotes == null)
                throw new ArgumentNullException(nameof(makeVsBuy.Quotes), "Property is required for class MakeVsBuy.");

            // Figures are written as JSON strings exactly as stored, so "8.40" keeps its trailing
            // zero. The Validate patterns are not applied on output.
            writer.WriteString("volume", makeVsBuy.Volume);
            writer.WriteString("directPerUnit", makeVsBuy.DirectPerUnit);
            writer.WriteString("wastePerUnit", makeVsBuy.WastePerUnit);
            writer.WriteString("handlingPerUnit", makeVsBuy.HandlingPerUnit);
            writer.WriteString("rentalLump", makeVsBuy.RentalLump);
            writer.WriteString("rentalPerUnit", makeVsBuy.RentalPerUnit);
            writer.WriteString("internalVariablePerUnit", makeVsBuy.InternalVariablePerUnit);
            writer.WriteString("internalPerUnit", makeVsBuy.InternalPerUnit);
            writer.WriteString("externalPerUnit", makeVsBuy.ExternalPerUnit);
            writer.WriteString("savingPerUnit", makeVsBuy.SavingPerUnit);
            // WasteTiePct is written as a JSON number, which is the token type Read expects from
            // GetDouble.
            writer.WriteNumber("wasteTiePct", makeVsBuy.WasteTiePct);
            writer.WritePropertyName("quotes");
            // The quote list goes through the serializer with the same options, so its items are
            // converted the same way they are read.
            JsonSerializer.Serialize(writer, makeVsBuy.Quotes, jsonSerializerOptions);
            // When BreakEvenVolume is null, the key is still written with a null value, keeping
            // the key that Read requires.
            if (makeVsBuy.BreakEvenVolume != null)
                writer.WriteString("breakEvenVolume", makeVsBuy.BreakEvenVolume);
            else
                writer.WriteNull("breakEvenVolume");

            // Scope is written only when the option is set, so an instance built without a scope
            // argument has no scope key. The value goes through QuoteScopeValueConverter to a JSON
            // string instead of through the serializer.
            if (makeVsBuy.ScopeOption.IsSet)
            {
                var scopeRawValue = QuoteScopeValueConverter.ToJsonValue(makeVsBuy.Scope!.Value);
                writer.WriteString("scope", scopeRawValue);
            }
            // Like breakEvenVolume, lock and breach are always written, as null when missing, so
            // Read's presence checks pass when this output is read back.
            if (makeVsBuy.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, makeVsBuy.Lock, jsonSerializerOptions);
            }
            else
                writer.WriteNull("lock");

            if (makeVsBuy.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, makeVsBuy.Breach, jsonSerializerOptions);
            }
            else
                writer.WriteNull("breach");
        }
    }
}
