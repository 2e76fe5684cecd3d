#nullable enable
#pragma warning disable CS8618

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Extensions.Hosting;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A price-index entry — Layer 2, the admin reference/centroid. Spec §4.5. Served publicly (cacheable)
    /// because it is not user-confidential.
    /// </summary>
    public class PriceIndexRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PriceIndexRow" /> class.
        /// </summary>
        [JsonConstructor]
        public PriceIndexRow(string itemKey, string itemLabel, string priceUnit, string region, string price, DateOnly asOf, SourceKindEnum sourceKind, string sourceRef, Option<Spec> spec = default, Option<string> unitFactor = default, Option<bool?> verified = default)
        {
            // Required fields are stored as given with no null or range check here; checks happen
            // in Validate and in the converter's WriteProperties.
            ItemKey = itemKey;
            ItemLabel = itemLabel;
            PriceUnit = priceUnit;
            Region = region;
            Price = price;
            AsOf = asOf;
            SourceKind = sourceKind;
            SourceRef = sourceRef;
            // The optional fields keep their Option wrapper, so "not supplied" (IsSet false) stays
            // distinct from a supplied value and the writer can omit the property entirely.
            SpecOption = spec;
            UnitFactorOption = unitFactor;
            VerifiedOption = verified;
        }

        /// <summary>
        /// Defines SourceKind
        /// </summary>
        public enum SourceKindEnum
        {
            /// <summary>
            /// Enum Cosit for value: cosit
            /// </summary>
            Cosit = 1,

            /// <summary>
            /// Enum Owner for value: owner
            /// </summary>
            Owner = 2,

            /// <summary>
            /// Enum Survey for value: survey
            /// </summary>
            Survey = 3
        }

        /// <summary>
        /// Returns a SourceKindEnum
        /// </summary>
        public static SourceKindEnum SourceKindEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Cosit" or "OWNER" does not match and
            // falls through to the throw; a null value throws NullReferenceException from Equals
            // rather than reaching it.
            if (value.Equals("cosit"))
                return SourceKindEnum.Cosit;
            if (value.Equals("owner"))
                return SourceKindEnum.Owner;
            if (value.Equals("survey"))
                return SourceKindEnum.Survey;

            // An unknown wire value is an error here; use SourceKindEnumFromStringOrDefault when
            // null is preferred to an exception.
            throw new NotImplementedException($"Could not convert value to type SourceKindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a SourceKindEnum, or null when the value is not known
        /// </summary>
        public static SourceKindEnum? SourceKindEnumFromStringOrDefault(string value)
        {
            // Same exact, case-sensitive matching as SourceKindEnumFromString, but an unknown
            // string returns null instead of throwing; null input still throws from Equals.
            if (value.Equals("cosit"))
                return SourceKindEnum.Cosit;
            if (value.Equals("owner"))
                return SourceKindEnum.Owner;
            if (value.Equals("survey"))
                return SourceKindEnum.Survey;

            return null;
        }

        /// <summary>
        /// Converts the SourceKindEnum to the json value
        /// </summary>
        public static string SourceKindEnumToJsonValue(SourceKindEnum value)
        {
            // Inverse of SourceKindEnumFromString; the two must list the same three pairs or a
            // written row cannot be read back.
            if (value == SourceKindEnum.Cosit)
                return "cosit";
            if (value == SourceKindEnum.Owner)
                return "owner";
            if (value == SourceKindEnum.Survey)
                return "survey";

            // Reached for any integer cast to SourceKindEnum outside 1..3, including the default
            // 0, so a row built without setting SourceKind cannot be serialized.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets SourceKind
        /// </summary>
        [JsonPropertyName("sourceKind")]
        public SourceKindEnum SourceKind { get; set; }

        /// <summary>
        /// Catalogue key, e.g. &#x60;ci-block&#x60;.
        /// </summary>
        /// <value>Catalogue key, e.g. &#x60;ci-block&#x60;.</value>
        [JsonPropertyName("itemKey")]
        public string ItemKey { get; set; }

        /// <summary>
        /// Human-readable item name (Arabic and optionally English).
        /// </summary>
        /// <value>Human-readable item name (Arabic and optionally English).</value>
        [JsonPropertyName("itemLabel")]
        public string ItemLabel { get; set; }

        /// <summary>
        /// Unit of measurement as a free string, by convention a per-unit form such as &#x60;&#x2F;m²&#x60; or &#x60;&#x2F;bag&#x60;. It is not an enumeration: the catalogue records units as strings (mapping to an internal &#x60;PriceUnit&#x60; enum server-side), so a client reads and compares this value as given.
        /// </summary>
        /// <value>Unit of measurement as a free string, by convention a per-unit form such as &#x60;&#x2F;m²&#x60; or &#x60;&#x2F;bag&#x60;. It is not an enumeration: the catalogue records units as strings (mapping to an internal &#x60;PriceUnit&#x60; enum server-side), so a client reads and compares this value as given.</value>
        [JsonPropertyName("priceUnit")]
        public string PriceUnit { get; set; }

        /// <summary>
        /// Region the price applies to, resolvable against the DB (GCAA, MUH, …).
        /// </summary>
        /// <value>Region the price applies to, resolvable against the DB (GCAA, MUH, …).</value>
        [JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// Decimal price as a string to preserve precision.
        /// </summary>
        /// <value>Decimal price as a string to preserve precision.</value>
        [JsonPropertyName("price")]
        public string Price { get; set; }

        /// <summary>
        /// Information current as of this date (plain YYYY-MM-DD serialization).
        /// </summary>
        /// <value>Information current as of this date (plain YYYY-MM-DD serialization).</value>
        [JsonPropertyName("asOf")]
        public DateOnly AsOf { get; set; }

        /// <summary>
        /// Where the figure came from; a figure with no source should be rejected server-side.
        /// </summary>
        /// <value>Where the figure came from; a figure with no source should be rejected server-side.</value>
        [JsonPropertyName("sourceRef")]
        public string SourceRef { get; set; }

        /// <summary>
        /// For upserts (PUT): applied only when &#x60;price&#x60; itself changes; ignored on a metadata-only edit. Omit on first admin entry.
        /// </summary>
        /// <value>For upserts (PUT): applied only when &#x60;price&#x60; itself changes; ignored on a metadata-only edit. Omit on first admin entry.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Spec> SpecOption { get; private set; }

        /// <summary>
        /// For upserts (PUT): applied only when &#x60;price&#x60; itself changes; ignored on a metadata-only edit. Omit on first admin entry.
        /// </summary>
        /// <value>For upserts (PUT): applied only when &#x60;price&#x60; itself changes; ignored on a metadata-only edit. Omit on first admin entry.</value>
        [JsonPropertyName("spec")]
        public Spec Spec { get { return this.SpecOption.Value; } set { this.SpecOption = new Option<Spec>(value); } }

        /// <summary>
        /// How much of the priced unit a typical instance delivers, free text for the admin’s note — e.g. *"1.9 m" for an ~1.9 m door* or *"5 m³" for a concrete mixer truckload* (5 m³ where previous truckloads were 4 m³). Informational only: it does not change the price or the per-unit calculation. Per-unit formalisation is deferred (spec OQ#2). A &#x60;Price point&#x60; — an admin production-index adjustment with its date — is also deferred to Phase 2 (spec §9, OQ#3); the &#x60;asOf&#x60; already carries the production-index date.
        /// </summary>
        /// <value>How much of the priced unit a typical instance delivers, free text for the admin’s note — e.g. *&quot;1.9 m&quot; for an ~1.9 m door* or *&quot;5 m³&quot; for a concrete mixer truckload* (5 m³ where previous truckloads were 4 m³). Informational only: it does not change the price or the per-unit calculation. Per-unit formalisation is deferred (spec OQ#2). A &#x60;Price point&#x60; — an admin production-index adjustment with its date — is also deferred to Phase 2 (spec §9, OQ#3); the &#x60;asOf&#x60; already carries the production-index date.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitFactorOption { get; private set; }

        /// <summary>
        /// How much of the priced unit a typical instance delivers, free text for the admin’s note — e.g. *"1.9 m" for an ~1.9 m door* or *"5 m³" for a concrete mixer truckload* (5 m³ where previous truckloads were 4 m³). Informational only: it does not change the price or the per-unit calculation. Per-unit formalisation is deferred (spec OQ#2). A &#x60;Price point&#x60; — an admin production-index adjustment with its date — is also deferred to Phase 2 (spec §9, OQ#3); the &#x60;asOf&#x60; already carries the production-index date.
        /// </summary>
        /// <value>How much of the priced unit a typical instance delivers, free text for the admin’s note — e.g. *&quot;1.9 m&quot; for an ~1.9 m door* or *&quot;5 m³&quot; for a concrete mixer truckload* (5 m³ where previous truckloads were 4 m³). Informational only: it does not change the price or the per-unit calculation. Per-unit formalisation is deferred (spec OQ#2). A &#x60;Price point&#x60; — an admin production-index adjustment with its date — is also deferred to Phase 2 (spec §9, OQ#3); the &#x60;asOf&#x60; already carries the production-index date.</value>
        [JsonPropertyName("unitFactor")]
        public string UnitFactor { get { return this.UnitFactorOption.Value; } set { this.UnitFactorOption = new Option<string>(value); } }

        /// <summary>
        /// Admin’s confirmation flag: the value has been confirmed correct.
        /// </summary>
        /// <value>Admin’s confirmation flag: the value has been confirmed correct.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> VerifiedOption { get; private set; }

        /// <summary>
        /// Admin’s confirmation flag: the value has been confirmed correct.
        /// </summary>
        /// <value>Admin’s confirmation flag: the value has been confirmed correct.</value>
        [JsonPropertyName("verified")]
        public bool? Verified { get { return this.VerifiedOption.Value; } set { this.VerifiedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset optional fields are read through their Option.Value, so they print as empty
            // rather than being skipped.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceIndexRow {\n");
            sb.Append("  ItemKey: ").Append(ItemKey).Append("\n");
            sb.Append("  ItemLabel: ").Append(ItemLabel).Append("\n");
            sb.Append("  PriceUnit: ").Append(PriceUnit).Append("\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
            // AsOf is appended with the current culture's DateOnly formatting, unlike the fixed
            // yyyy-MM-dd used on the wire.
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  SourceKind: ").Append(SourceKind).Append("\n");
            sb.Append("  SourceRef: ").Append(SourceRef).Append("\n");
            sb.Append("  Spec: ").Append(Spec).Append("\n");
            sb.Append("  UnitFactor: ").Append(UnitFactor).Append("\n");
            sb.Append("  Verified: ").Append(Verified).Append("\n");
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
            // ItemKey (string) maxLength
            if (ItemKey != null && ItemKey.Length > 120)
            {
                // The test is Length > 120, so 120 characters is accepted even though the message
                // says "less than".
                yield return new ValidationResult("Invalid value for ItemKey, length must be less than 120.", new[] { "ItemKey" });
            }

            // ItemKey (string) minLength
            if (ItemKey != null && ItemKey.Length < 1)
            {
                // The test is Length < 1, so a single character passes; in effect this only
                // rejects the empty string, despite the message saying "greater than 1".
                yield return new ValidationResult("Invalid value for ItemKey, length must be greater than 1.", new[] { "ItemKey" });
            }

            // ItemLabel (string) maxLength
            if (ItemLabel != null && ItemLabel.Length > 200)
            {
                yield return new ValidationResult("Invalid value for ItemLabel, length must be less than 200.", new[] { "ItemLabel" });
            }

            // ItemLabel (string) minLength
            if (ItemLabel != null && ItemLabel.Length < 1)
            {
                // As with ItemKey, only the empty string fails here; one character is allowed.
                yield return new ValidationResult("Invalid value for ItemLabel, length must be greater than 1.", new[] { "ItemLabel" });
            }

            // PriceUnit (string) maxLength
            if (PriceUnit != null && PriceUnit.Length > 20)
            {
                // PriceUnit has an upper bound only, so an empty unit string passes validation.
                yield return new ValidationResult("Invalid value for PriceUnit, length must be less than 20.", new[] { "PriceUnit" });
            }

            // Region (string) maxLength
            if (Region != null && Region.Length > 60)
            {
                yield return new ValidationResult("Invalid value for Region, length must be less than 60.", new[] { "Region" });
            }

            // Region (string) minLength
            if (Region != null && Region.Length < 1)
            {
                // Only an empty Region fails; one character passes.
                yield return new ValidationResult("Invalid value for Region, length must be greater than 1.", new[] { "Region" });
            }

            // Price (string) pattern
            Regex regexPrice = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // The pattern allows digits with an optional fractional part: "12", "12.50" and "0.5"
            // pass, while "-3", ".5", "12." and "1,200" fail. Null is skipped and left to the
            // converter's own check.
            if (Price != null && !regexPrice.Match(Price).Success)
            {
                yield return new ValidationResult("Invalid value for Price, must match a pattern of " + regexPrice, new[] { "Price" });
            }

            // SourceRef (string) maxLength
            if (SourceRef != null && SourceRef.Length > 500)
            {
                yield return new ValidationResult("Invalid value for SourceRef, length must be less than 500.", new[] { "SourceRef" });
            }

            // SourceRef (string) minLength
            if (SourceRef != null && SourceRef.Length < 8)
            {
                // The test is Length < 8, so exactly 8 characters passes; SourceRef must therefore
                // be 8 to 500 characters long.
                yield return new ValidationResult("Invalid value for SourceRef, length must be greater than 8.", new[] { "SourceRef" });
            }

            // UnitFactor (string) pattern
            Regex regexUnitFactor = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Reading the Option's Value directly means an unset UnitFactor is skipped the same
            // way as a null one. When a value is present it must be a plain unsigned decimal, for
            // example "5" or "1.9", so text like "5 m³" fails here.
            if (this.UnitFactorOption.Value != null && !regexUnitFactor.Match(this.UnitFactorOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for UnitFactor, must match a pattern of " + regexUnitFactor, new[] { "UnitFactor" });
            }
            // All failures are yielded, not just the first, so a caller can see every invalid
            // field in one pass.
            yield break;
        }
    }

    /// <summary>
    /// A <see cref="JsonConverter{PriceIndexRow}"/> for <see cref="PriceIndexRow"/>.
    /// </summary>
    public class PriceIndexRowJsonConverter : JsonConverter<PriceIndexRow>
    {
        /// <summary>
        /// The format to use to serialize AsOf.
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a PriceIndexRow from the Json object.
        /// </summary>
        public override PriceIndexRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is recorded so that only this object's own properties and closing
            // token are acted on, not those of nested values such as spec.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A starting array is also accepted; in that case the loop runs until the matching
            // EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> itemKey = default;
            Option<string> itemLabel = default;
            Option<string> priceUnit = default;
            Option<string> region = default;
            Option<string> price = default;
            Option<DateOnly?> asOf = default;
            Option<PriceIndexRow.SourceKindEnum?> sourceKind = default;
            Option<string> sourceRef = default;
            Option<Spec> spec = default;
            Option<string> unitFactor = default;
            Option<bool?> verified = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects close at a deeper level, so the depth check stops only the
                // EndObject that belongs to this row from ending the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property name sits one level deeper than its object's start token, so this
                // test skips keys that belong inside nested values.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This advances from the property name to its value token, so each case below
                    // reads the value itself.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "itemKey":
                            // Missing fields are only caught after the loop. A JSON null here
                            // makes GetString return null, and that is rejected further down by
                            // the not-nullable checks.
                            itemKey = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "itemLabel":
                            itemLabel = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "priceUnit":
                            priceUnit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "region":
                            region = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "price":
                            price = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "asOf":
                            // Whether this accepts a given date string depends on the DateOnly
                            // handling in jsonSerializerOptions, not on AsOfFormat, which is only
                            // used for writing.
                            asOf = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sourceKind":
                            string? sourceKindRawValue = utf8JsonReader.GetString();
                            // A JSON null skips the assignment and leaves sourceKind unset, so it
                            // fails as missing rather than as null.
                            if (sourceKindRawValue == null)
                                continue;

                            PriceIndexRow.SourceKindEnum? sourceKind2 = PriceIndexRow.SourceKindEnumFromStringOrDefault(sourceKindRawValue);

                            // An unrecognised string is a hard JsonException, unlike the lenient
                            // OrDefault lookup it calls.
                            if (sourceKind2 == null)
                                throw new JsonException();
                            else
                                sourceKind = new Option<PriceIndexRow.SourceKindEnum?>(sourceKind2);
                            break;
                        case "sourceRef":
                            sourceRef = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "spec":
                            spec = new Option<Spec>(JsonSerializer.Deserialize<Spec>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "unitFactor":
                            unitFactor = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "verified":
                            verified = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?) null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            // Unknown property names are ignored. Their value token is not skipped
                            // here, but the depth checks stop any nested content from being taken
                            // as this row's properties.
                            break;
                    }
                }
            }

            // The required-field checks come before the null checks, so an absent field and an
            // explicit null are reported with different exception types.
            if (itemKey.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(itemKey));

            if (itemLabel.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(itemLabel));

            if (priceUnit.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(priceUnit));

            if (region.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(region));

            if (price.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(price));

            if (asOf.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(asOf));

            if (sourceKind.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(sourceKind));

            if (sourceRef.IsSet == false)
                throw new ArgumentException("Property is required for class PriceIndexRow.", nameof(sourceRef));

            if (itemKey.IsSet && itemKey.Value == null)
                throw new ArgumentNullException(nameof(itemKey), "Property is not nullable for class PriceIndexRow.");

            if (itemLabel.IsSet && itemLabel.Value == null)
                throw new ArgumentNullException(nameof(itemLabel), "Property is not nullable for class PriceIndexRow.");

            if (priceUnit.IsSet && priceUnit.Value == null)
                throw new ArgumentNullException(nameof(priceUnit), "Property is not nullable for class PriceIndexRow.");

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class PriceIndexRow.");

            if (price.IsSet && price.Value == null)
                throw new ArgumentNullException(nameof(price), "Property is not nullable for class PriceIndexRow.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class PriceIndexRow.");

            if (sourceKind.IsSet && sourceKind.Value == null)
                throw new ArgumentNullException(nameof(sourceKind), "Property is not nullable for class PriceIndexRow.");

            if (sourceRef.IsSet && sourceRef.Value == null)
                throw new ArgumentNullException(nameof(sourceRef), "Property is not nullable for class PriceIndexRow.");

            // Optional fields may be absent, but when present they must not be null, so "spec":
            // null or "unitFactor": null is rejected.
            if (spec.IsSet && spec.Value == null)
                throw new ArgumentNullException(nameof(spec), "Property is not nullable for class PriceIndexRow.");

            if (unitFactor.IsSet && unitFactor.Value == null)
                throw new ArgumentNullException(nameof(unitFactor), "Property is not nullable for class PriceIndexRow.");

            // "verified": null is read as a set Option holding null and is rejected here, even
            // though the property type is bool?.
            if (verified.IsSet && verified.Value == null)
                throw new ArgumentNullException(nameof(verified), "Property is not nullable for class PriceIndexRow.");

            // The optional values are passed as their Option wrappers, so fields that were absent
            // in the JSON stay unset on the new object.
            return new PriceIndexRow(itemKey.Value!, itemLabel.Value!, priceUnit.Value!, region.Value!, price.Value!, asOf.Value!.Value, sourceKind.Value!.Value, sourceRef.Value!, spec, unitFactor, verified);
        }

        /// <summary>
        /// Serializes a PriceIndexRow.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PriceIndexRow priceIndexRow, JsonSerializerOptions jsonSerializerOptions)
        {


            writer.WriteStartObject();

            WriteProperties(writer, priceIndexRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a PriceIndexRow.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PriceIndexRow priceIndexRow, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings are checked before anything is written, so a null field throws
            // before any properties reach the writer.
            if (priceIndexRow.ItemKey == null)
                throw new ArgumentNullException(nameof(priceIndexRow.ItemKey), "Property is required for class PriceIndexRow.");

            if (priceIndexRow.ItemLabel == null)
                throw new ArgumentNullException(nameof(priceIndexRow.ItemLabel), "Property is required for class PriceIndexRow.");

            if (priceIndexRow.PriceUnit == null)
                throw new ArgumentNullException(nameof(priceIndexRow.PriceUnit), "Property is required for class PriceIndexRow.");

            if (priceIndexRow.Region == null)
                throw new ArgumentNullException(nameof(priceIndexRow.Region), "Property is required for class PriceIndexRow.");

            if (priceIndexRow.Price == null)
                throw new ArgumentNullException(nameof(priceIndexRow.Price), "Property is required for class PriceIndexRow.");

            if (priceIndexRow.SourceRef == null)
                throw new ArgumentNullException(nameof(priceIndexRow.SourceRef), "Property is required for class PriceIndexRow.");

            // These checks only apply when the Option is set; an unset Spec or UnitFactor is
            // simply left out of the output.
            if (priceIndexRow.SpecOption.IsSet && priceIndexRow.Spec == null)
                throw new ArgumentNullException(nameof(priceIndexRow.Spec), "Property is required for class PriceIndexRow.");

            if (priceIndexRow.UnitFactorOption.IsSet && priceIndexRow.UnitFactor == null)
                throw new ArgumentNullException(nameof(priceIndexRow.UnitFactor), "Property is required for class PriceIndexRow.");

            writer.WriteString("itemKey", priceIndexRow.ItemKey);
            writer.WriteString("itemLabel", priceIndexRow.ItemLabel);
            writer.WriteString("priceUnit", priceIndexRow.PriceUnit);
            writer.WriteString("region", priceIndexRow.Region);
            writer.WriteString("price", priceIndexRow.Price);
            // This uses the fixed yyyy-MM-dd form, for example 2024-03-07, independent of culture.
            writer.WriteString("asOf", priceIndexRow.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            // This throws for a SourceKind outside the three defined values, for example the
            // default 0.
            var sourceKindRawValue = PriceIndexRow.SourceKindEnumToJsonValue(priceIndexRow.SourceKind);
            writer.WriteString("sourceKind", sourceKindRawValue);
            writer.WriteString("sourceRef", priceIndexRow.SourceRef);
            // Unset optional fields are omitted, not written as null, so an omitted spec stays
            // absent on the wire.
            if (priceIndexRow.SpecOption.IsSet)
            {
                writer.WritePropertyName("spec");
                JsonSerializer.Serialize(writer, priceIndexRow.Spec, jsonSerializerOptions);
            }
            if (priceIndexRow.UnitFactorOption.IsSet)
                writer.WriteString("unitFactor", priceIndexRow.UnitFactor);

            if (priceIndexRow.VerifiedOption.IsSet)
                writer.WriteBoolean("verified", priceIndexRow.VerifiedOption.Value!.Value);
        }
    }
}
