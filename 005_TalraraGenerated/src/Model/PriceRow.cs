/*
 * Holds one price record and converts it to and from JSON with System.Text.Json. PriceRow keeps
 * twelve required fields as plain properties and six optional ones behind Option wrappers, so a
 * field left out of the JSON can be told apart from one that was present.
 * PriceRowJsonConverter.Read gathers each known property into an Option local, then rejects
 * missing required fields, then rejects explicit nulls, and only then calls the constructor.
 * WriteProperties checks the required strings, then writes the fields in a fixed order, emitting
 * optional ones only when their Option is set. The tier and origin helpers map between the enums
 * and their lowercase JSON strings in both directions.
 */
namespace Talrara.Generated.Model {
    /// <summary>
    /// PriceRow
    /// </summary>
    public class PriceRow : System.ComponentModel.DataAnnotations.IValidatableObject {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PriceRow" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="item">item (required).</param>
        /// <param name="unit">unit (required).</param>
        /// <param name="price">price (required).</param>
        /// <param name="effectiveOn">effectiveOn (required).</param>
        /// <param name="supplier">supplier (required).</param>
        /// <param name="tier">tier (required).</param>
        /// <param name="region">region (required).</param>
        /// <param name="origin">origin (required).</param>
        /// <param name="ageDays">ageDays (required).</param>
        /// <param name="stale">stale (required).</param>
        /// <param name="spec">spec (required).</param>
        /// <param name="archivedAt">archivedAt.</param>
        /// <param name="allowed">allowed.</param>
        /// <param name="priceUnit">priceUnit.</param>
        /// <param name="unitFactor">unitFactor.</param>
        /// <param name="sourceRef">sourceRef.</param>
        /// <param name="verified">verified.</param>
        [System.Text.Json.Serialization.JsonConstructor]
        public PriceRow(string id, string item, Unit unit, string price, System.DateOnly effectiveOn, string supplier, TierEnum tier, string region, OriginEnum origin, int ageDays, bool stale, Spec spec = default, Talrara.Generated.Client.Option<System.DateTimeOffset?> archivedAt = default, Talrara.Generated.Client.Option<Allowed> allowed = default, Talrara.Generated.Client.Option<string> priceUnit = default, Talrara.Generated.Client.Option<string> unitFactor = default, Talrara.Generated.Client.Option<string> sourceRef = default, Talrara.Generated.Client.Option<bool?> verified = default) {
            // Required values are stored as given. The constructor does no null or range checks of
            // its own; Read and the Validate method do that work.
            Id = id;
            Item = item;
            Unit = unit;
            Price = price;
            EffectiveOn = effectiveOn;
            Supplier = supplier;
            Tier = tier;
            Region = region;
            Origin = origin;
            AgeDays = ageDays;
            Stale = stale;
            Spec = spec;
            // Optional arguments go straight into the *Option backing properties instead of
            // through the wrapper setters. The setters would wrap the value in a new Option, so
            // this way Read's record of whether the field appeared in the JSON reaches the
            // instance unchanged, and WriteProperties later relies on it.
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            PriceUnitOption = priceUnit;
            UnitFactorOption = unitFactor;
            SourceRefOption = sourceRef;
            VerifiedOption = verified;
        }
        

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Returns a <see cref="TierEnum" />
        /// </summary>
        public static TierEnum TierEnumFromString(string value) {
            // Matching uses string.Equals(string), which is ordinal and case-sensitive, so
            // "Wholesale" or " retail" do not match. The value must be non-null, because Equals is
            // called on it.
            if (value.Equals("wholesale"))
                return TierEnum.Wholesale;
        
            if (value.Equals("retail"))
                return TierEnum.Retail;
        
            // Unknown text ends in NotImplementedException rather than ArgumentException, so
            // callers that catch conversion errors need to catch this type.
            throw new System.NotImplementedException("Could not convert value to type TierEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="TierEnum" />
        /// </summary>
        public static TierEnum? TierEnumFromStringOrDefault(string value) {
            // This variant reports an unknown string as null instead of throwing. Read calls it
            // and turns that null into a JsonException, after it has already handled a JSON null
            // tier itself.
            if (value.Equals("wholesale"))
                return TierEnum.Wholesale;
        
            if (value.Equals("retail"))
                return TierEnum.Retail;
        
            return null;
        }

        /// <summary>
        /// Converts the <see cref="TierEnum" /> to the json value
        /// </summary>
        public static string TierEnumToJsonValue(TierEnum value) {
            // This is the inverse of TierEnumFromString, and WriteProperties uses it to produce
            // the "tier" string. Any value outside the two members falls through to the throw
            // below. For example, default(TierEnum) is 0, because the members start at 1.
            if (value == TierEnum.Wholesale)
                return "wholesale";

            if (value == TierEnum.Retail)
                return "retail";
            
            // Reached only for enum values with no mapping, such as 0 or any other cast integer.
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets Tier
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("tier")]
        public TierEnum Tier { get; set; }

        /// <summary>
        /// Returns a <see cref="OriginEnum" />
        /// </summary>
        public static OriginEnum OriginEnumFromString(string value) {
            // Same ordinal, case-sensitive matching as the tier helpers. "Mine" throws, and a null
            // value cannot be passed.
            if (value.Equals("mine"))
                return OriginEnum.Mine;
        
            if (value.Equals("platform"))
                return OriginEnum.Platform;
        
            // Unmatched origin text throws NotImplementedException, not a JSON or argument
            // exception.
            throw new System.NotImplementedException("Could not convert value to type OriginEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="OriginEnum" />
        /// </summary>
        public static OriginEnum? OriginEnumFromStringOrDefault(string value) {
            // Returns null for unknown text. Read relies on that null to raise JsonException for
            // an origin it does not recognise.
            if (value.Equals("mine"))
                return OriginEnum.Mine;
        
            if (value.Equals("platform"))
                return OriginEnum.Platform;
        
            return null;
        }

        /// <summary>
        /// Converts the <see cref="OriginEnum" /> to the json value
        /// </summary>
        public static string OriginEnumToJsonValue(OriginEnum value) {
            // WriteProperties uses this for "origin". Values other than Mine (1) and Platform (2),
            // including the enum default 0, reach the throw.
            if (value == OriginEnum.Mine)
                return "mine";

            if (value == OriginEnum.Platform)
                return "platform";
            
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets Origin
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("origin")]
        public OriginEnum Origin { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("item")]
        public string Item { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("price")]
        public string Price { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveOn
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("effectiveOn")]
        public System.DateOnly EffectiveOn { get; set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// Gets or Sets AgeDays
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ageDays")]
        public int AgeDays { get; set; }

        /// <summary>
        /// Gets or Sets Stale
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("stale")]
        public bool Stale { get; set; }

        /// <summary>
        /// Gets or Sets Spec
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("spec")]
        public Spec Spec { get; set; }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<System.DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("archivedAt")]
        public System.DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption.Value; } set { this.ArchivedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption.Value; } set { this.AllowedOption = new(value); } }

        /// <summary>
        /// Used to track the state of PriceUnit
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> PriceUnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets PriceUnit
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("priceUnit")]
        public string PriceUnit { get { return this.PriceUnitOption.Value; } set { this.PriceUnitOption = new(value); } }

        /// <summary>
        /// Used to track the state of UnitFactor
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> UnitFactorOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitFactor
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("unitFactor")]
        public string UnitFactor { get { return this.UnitFactorOption.Value; } set { this.UnitFactorOption = new(value); } }

        /// <summary>
        /// Used to track the state of SourceRef
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> SourceRefOption { get; private set; }

        /// <summary>
        /// Gets or Sets SourceRef
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("sourceRef")]
        public string SourceRef { get { return this.SourceRefOption.Value; } set { this.SourceRefOption = new(value); } }

        /// <summary>
        /// Used to track the state of Verified
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<bool?> VerifiedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Verified
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("verified")]
        public bool? Verified { get { return this.VerifiedOption.Value; } set { this.VerifiedOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump, one "  Name: value" line per property. The enums
            // print their member names, such as "Wholesale", not their JSON strings, and
            // EffectiveOn prints with the current culture's default date format rather than
            // WriteProperties' fixed pattern.
            var sb = new System.Text.StringBuilder();
            sb.Append("class PriceRow {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Item: ").Append(Item).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
            sb.Append("  EffectiveOn: ").Append(EffectiveOn).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Tier: ").Append(Tier).Append("\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  Origin: ").Append(Origin).Append("\n");
            sb.Append("  AgeDays: ").Append(AgeDays).Append("\n");
            sb.Append("  Stale: ").Append(Stale).Append("\n");
            sb.Append("  Spec: ").Append(Spec).Append("\n");
            // A null optional value appends nothing, so its line ends right after the label.
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  PriceUnit: ").Append(PriceUnit).Append("\n");
            sb.Append("  UnitFactor: ").Append(UnitFactor).Append("\n");
            sb.Append("  SourceRef: ").Append(SourceRef).Append("\n");
            sb.Append("  Verified: ").Append(Verified).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Id (string) minLength
            if (Id != null && Id.Length < 1)
            {
                // The check is Length < 1, so only the empty string fails; "A" passes. A null Id
                // is skipped here and is caught instead by Read and WriteProperties.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Id, length must be greater than 1.", new [] { "Id" });
            }

            // Price (string) pattern
            if (Price != null)
            {
                // The pattern allows an optional leading minus followed by one or more digits.
                // "120" and "-5" pass, while "12.50", "" and "1,200" fail. .NET's \d also accepts
                // non-ASCII Unicode digits, and $ also matches before a final newline, so "12\n"
                // passes. A new Regex is built on every validation.
                System.Text.RegularExpressions.Regex regexPrice = new System.Text.RegularExpressions.Regex(@"^-?\d+$", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexPrice.Match(Price).Success)
                {
                    // Concatenating the Regex appends its pattern text to the message.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Price, must match a pattern of " + regexPrice, new [] { "Price" });
                }
            }

            // AgeDays (int) minimum
            if (AgeDays < (int)0)
            {
                // Zero is allowed and -1 fails. Validate is a lazy iterator, so these checks run
                // only as the caller enumerates it, and it yields every failure rather than
                // stopping at the first.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AgeDays, must be a value greater than or equal to 0.", new [] { "AgeDays" });
            }
        }

        /// <summary>
        /// Defines Origin
        /// </summary>
        public enum OriginEnum {
            /// <summary>
            /// Enum Mine for value: mine
            /// </summary>
            Mine = 1,

            /// <summary>
            /// Enum Platform for value: platform
            /// </summary>
            Platform = 2
        }

        /// <summary>
        /// Defines Tier
        /// </summary>
        public enum TierEnum {
            /// <summary>
            /// Enum Wholesale for value: wholesale
            /// </summary>
            Wholesale = 1,

            /// <summary>
            /// Enum Retail for value: retail
            /// </summary>
            Retail = 2
        }
    }

    /// <summary>
    /// Custom JSON serializer
    /// </summary>
    public class PriceRowJsonConverter : System.Text.Json.Serialization.JsonConverter<PriceRow>
    {
        /// <summary>
        /// The format to use to serialize EffectiveOn
        /// </summary>
        public string EffectiveOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="PriceRow" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PriceRow Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so that only the closing token at that
            // same depth ends the loop. End tokens of nested values, such as the spec object, are
            // deeper and do not stop it.
            int currentDepth = utf8JsonReader.CurrentDepth;
            // A top-level array is accepted as a starting token. Array elements are never property
            // names, though, so an input of [] reads nothing and then fails the required "id"
            // check with ArgumentException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Remembers whether an EndObject or an EndArray should close this value.
            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option and is replaced only when its property
            // appears, so IsSet below tells "absent" from "present". The value types use nullable
            // forms (Unit?, DateOnly?, int?, bool?) so that a JSON null can be held and then
            // rejected by the null checks.
            Talrara.Generated.Client.Option<string> id = default;
            Talrara.Generated.Client.Option<string> item = default;
            Talrara.Generated.Client.Option<Unit?> unit = default;
            Talrara.Generated.Client.Option<string> price = default;
            Talrara.Generated.Client.Option<System.DateOnly?> effectiveOn = default;
            Talrara.Generated.Client.Option<string> supplier = default;
            Talrara.Generated.Client.Option<PriceRow.TierEnum?> tier = default;
            Talrara.Generated.Client.Option<string> region = default;
            Talrara.Generated.Client.Option<PriceRow.OriginEnum?> origin = default;
            Talrara.Generated.Client.Option<int?> ageDays = default;
            Talrara.Generated.Client.Option<bool?> stale = default;
            Talrara.Generated.Client.Option<Spec> spec = default;
            Talrara.Generated.Client.Option<System.DateTimeOffset?> archivedAt = default;
            Talrara.Generated.Client.Option<Allowed> allowed = default;
            Talrara.Generated.Client.Option<string> priceUnit = default;
            Talrara.Generated.Client.Option<string> unitFactor = default;
            Talrara.Generated.Client.Option<string> sourceRef = default;
            Talrara.Generated.Client.Option<bool?> verified = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start token are handled. Names
                // inside nested objects are skipped, including those inside the values of unknown
                // properties, which the default case does not skip past.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value token, which every
                    // case below expects.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which is stored as a set
                            // Option and rejected at the null checks. A number or object here
                            // throws InvalidOperationException from the reader.
                            id = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "item":
                            item = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "unit":
                            // The Unit value is read by whatever converter the supplied options
                            // resolve for Unit. The same options are passed through to every
                            // nested deserialisation.
                            unit = new Talrara.Generated.Client.Option<Unit?>(System.Text.Json.JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "price":
                            price = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "effectiveOn":
                            // Deserialises to non-nullable DateOnly, so a JSON null fails inside
                            // the serializer with JsonException and never reaches the nullable
                            // check further down.
                            effectiveOn = new Talrara.Generated.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "supplier":
                            supplier = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "tier":
                            // A JSON null tier hits continue and leaves tier unset. The failure
                            // then surfaces as the "required" ArgumentException at the tier
                            // presence check, not as a null error.
                            string tierRawValue = utf8JsonReader.GetString();
                            if (tierRawValue == null)
                                continue;

                            // Text such as "Retail" (capital R) maps to null here, which becomes
                            // the JsonException below.
                            PriceRow.TierEnum? tierRawValueEnumValue = PriceRow.TierEnumFromStringOrDefault(tierRawValue);

                            if (tierRawValueEnumValue == null)
                                throw new System.Text.Json.JsonException();

                            tier = new Talrara.Generated.Client.Option<PriceRow.TierEnum?>(tierRawValueEnumValue);
                            break;
                        case "region":
                            region = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "origin":
                            // An origin of null is skipped the same way as tier, so it is later
                            // reported as missing.
                            string originRawValue = utf8JsonReader.GetString();
                            if (originRawValue == null)
                                continue;

                            PriceRow.OriginEnum? originRawValueEnumValue = PriceRow.OriginEnumFromStringOrDefault(originRawValue);

                            if (originRawValueEnumValue == null)
                                throw new System.Text.Json.JsonException();

                            origin = new Talrara.Generated.Client.Option<PriceRow.OriginEnum?>(originRawValueEnumValue);
                            break;
                        case "ageDays":
                            // A JSON null becomes a set Option holding null, which the non-null
                            // check rejects later. GetInt32 throws FormatException for 1.5 or for
                            // 3000000000, which exceeds the int range, and
                            // InvalidOperationException for a quoted "5".
                            ageDays = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "stale":
                            // Only the literal tokens true, false and null are accepted. The
                            // string "true" makes GetBoolean throw InvalidOperationException.
                            stale = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "spec":
                            // A JSON null here yields a set Option holding null. No later check
                            // rejects a null spec, so it reaches the constructor, and
                            // WriteProperties writes it back as null.
                            spec = new Talrara.Generated.Client.Option<Spec>(System.Text.Json.JsonSerializer.Deserialize<Spec>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            // Like effectiveOn, a non-nullable target means a JSON null for
                            // archivedAt fails in the serializer instead of at the null check.
                            archivedAt = new Talrara.Generated.Client.Option<System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            allowed = new Talrara.Generated.Client.Option<Allowed>(System.Text.Json.JsonSerializer.Deserialize<Allowed>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "priceUnit":
                            priceUnit = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "unitFactor":
                            unitFactor = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "sourceRef":
                            sourceRef = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "verified":
                            verified = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown properties are ignored. If their value is an object or array,
                        // the reader walks through its tokens in later iterations and the depth
                        // test keeps them from matching.
                        default:
                            break;
                    }
                }
            }

            // The presence checks run first, in declaration order, so the first missing field is
            // the one reported. They throw ArgumentException with the JSON name as ParamName, not
            // JsonException.
            if (!id.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(id));

            if (!item.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(item));

            if (!unit.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(unit));

            if (!price.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(price));

            if (!effectiveOn.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(effectiveOn));

            if (!supplier.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(supplier));

            if (!tier.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(tier));

            if (!region.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(region));

            if (!origin.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(origin));

            if (!ageDays.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(ageDays));

            if (!stale.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(stale));

            if (!spec.IsSet)
                throw new System.ArgumentException("Property is required for class PriceRow.", nameof(spec));

            // The null checks run only for fields that were present. For optional fields this
            // means omission is fine, but an explicit null is not: "priceUnit": null throws
            // ArgumentNullException, while leaving priceUnit out is accepted.
            if (id.IsSet && id.Value == null)
                throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class PriceRow.");

            if (item.IsSet && item.Value == null)
                throw new System.ArgumentNullException(nameof(item), "Property is not nullable for class PriceRow.");

            if (unit.IsSet && unit.Value == null)
                throw new System.ArgumentNullException(nameof(unit), "Property is not nullable for class PriceRow.");

            if (price.IsSet && price.Value == null)
                throw new System.ArgumentNullException(nameof(price), "Property is not nullable for class PriceRow.");

            if (effectiveOn.IsSet && effectiveOn.Value == null)
                throw new System.ArgumentNullException(nameof(effectiveOn), "Property is not nullable for class PriceRow.");

            if (supplier.IsSet && supplier.Value == null)
                throw new System.ArgumentNullException(nameof(supplier), "Property is not nullable for class PriceRow.");

            if (tier.IsSet && tier.Value == null)
                throw new System.ArgumentNullException(nameof(tier), "Property is not nullable for class PriceRow.");

            if (region.IsSet && region.Value == null)
                throw new System.ArgumentNullException(nameof(region), "Property is not nullable for class PriceRow.");

            if (origin.IsSet && origin.Value == null)
                throw new System.ArgumentNullException(nameof(origin), "Property is not nullable for class PriceRow.");

            if (ageDays.IsSet && ageDays.Value == null)
                throw new System.ArgumentNullException(nameof(ageDays), "Property is not nullable for class PriceRow.");

            if (stale.IsSet && stale.Value == null)
                throw new System.ArgumentNullException(nameof(stale), "Property is not nullable for class PriceRow.");

            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new System.ArgumentNullException(nameof(archivedAt), "Property is not nullable for class PriceRow.");

            if (allowed.IsSet && allowed.Value == null)
                throw new System.ArgumentNullException(nameof(allowed), "Property is not nullable for class PriceRow.");

            if (priceUnit.IsSet && priceUnit.Value == null)
                throw new System.ArgumentNullException(nameof(priceUnit), "Property is not nullable for class PriceRow.");

            if (unitFactor.IsSet && unitFactor.Value == null)
                throw new System.ArgumentNullException(nameof(unitFactor), "Property is not nullable for class PriceRow.");

            if (sourceRef.IsSet && sourceRef.Value == null)
                throw new System.ArgumentNullException(nameof(sourceRef), "Property is not nullable for class PriceRow.");

            if (verified.IsSet && verified.Value == null)
                throw new System.ArgumentNullException(nameof(verified), "Property is not nullable for class PriceRow.");

            // The double .Value unwraps the Option and then the Nullable for value-type fields.
            // The checks above guarantee each of these is set and non-null. The optional Options
            // are passed whole, so their presence state carries into the new instance.
            return new PriceRow(id.Value, item.Value, unit.Value.Value, price.Value, effectiveOn.Value.Value, supplier.Value, tier.Value.Value, region.Value, origin.Value.Value, ageDays.Value.Value, stale.Value.Value, spec.Value, archivedAt, allowed, priceUnit, unitFactor, sourceRef, verified);
        }

        /// <summary>
        /// Serializes a <see cref="PriceRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, PriceRow priceRow, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The object braces are written here and the fields in WriteProperties, so the
            // property writer can be called on its own without them.
            writer.WriteStartObject();

            WriteProperties(writer, priceRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PriceRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, PriceRow priceRow, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The required strings are checked before any property is written, so a failure here
            // leaves no fields from this method in the writer output; only Write's opening brace
            // has been written by then.
            if (priceRow.Id == null)
                throw new System.ArgumentNullException(nameof(priceRow.Id), "Property is required for class PriceRow.");

            if (priceRow.Item == null)
                throw new System.ArgumentNullException(nameof(priceRow.Item), "Property is required for class PriceRow.");

            if (priceRow.Price == null)
                throw new System.ArgumentNullException(nameof(priceRow.Price), "Property is required for class PriceRow.");

            if (priceRow.Supplier == null)
                throw new System.ArgumentNullException(nameof(priceRow.Supplier), "Property is required for class PriceRow.");

            if (priceRow.Region == null)
                throw new System.ArgumentNullException(nameof(priceRow.Region), "Property is required for class PriceRow.");

            // Optional strings and Allowed are checked only when their Option is set. An unset
            // field is simply omitted below, while a set-but-null one throws here.
            if (priceRow.AllowedOption.IsSet && priceRow.Allowed == null)
                throw new System.ArgumentNullException(nameof(priceRow.Allowed), "Property is required for class PriceRow.");

            if (priceRow.PriceUnitOption.IsSet && priceRow.PriceUnit == null)
                throw new System.ArgumentNullException(nameof(priceRow.PriceUnit), "Property is required for class PriceRow.");

            if (priceRow.UnitFactorOption.IsSet && priceRow.UnitFactor == null)
                throw new System.ArgumentNullException(nameof(priceRow.UnitFactor), "Property is required for class PriceRow.");

            if (priceRow.SourceRefOption.IsSet && priceRow.SourceRef == null)
                throw new System.ArgumentNullException(nameof(priceRow.SourceRef), "Property is required for class PriceRow.");

            writer.WriteString("id", priceRow.Id);

            writer.WriteString("item", priceRow.Item);

            // The unit string comes from UnitValueConverter rather than from the serializer
            // options used when reading it.
            string unitRawValue = UnitValueConverter.ToJsonValue(priceRow.Unit);
            writer.WriteString("unit", unitRawValue);
            writer.WriteString("price", priceRow.Price);

            // The format's quoted literals fix the hyphen separators, giving a four-digit year, a
            // two-digit month and a two-digit day. No culture is passed, unlike ArchivedAt, which
            // uses the invariant culture.
            writer.WriteString("effectiveOn", priceRow.EffectiveOn.ToString(this.EffectiveOnFormat));

            writer.WriteString("supplier", priceRow.Supplier);

            string tierRawValue = PriceRow.TierEnumToJsonValue(priceRow.Tier);
            writer.WriteString("tier", tierRawValue);
            writer.WriteString("region", priceRow.Region);

            string originRawValue = PriceRow.OriginEnumToJsonValue(priceRow.Origin);
            writer.WriteString("origin", originRawValue);
            // ageDays is written as a JSON number. Validate's non-negative rule is not applied
            // while writing.
            writer.WriteNumber("ageDays", priceRow.AgeDays);

            writer.WriteBoolean("stale", priceRow.Stale);

            // Spec is the one required field that may be null, and it is emitted as an explicit
            // JSON null rather than omitted, matching what Read accepts.
            if (priceRow.Spec != null)
            {
                writer.WritePropertyName("spec");
                System.Text.Json.JsonSerializer.Serialize(writer, priceRow.Spec, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("spec");
            }
            // ArchivedAtFormat writes seven fractional-second digits and the K offset. If
            // ArchivedAt was assigned null through its setter, the Option is set but holds null,
            // and .Value throws InvalidOperationException.
            if (priceRow.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", priceRow.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (priceRow.AllowedOption.IsSet)
            {
                    // Allowed is serialised through the supplied options, so its shape depends on
                    // the converter registered for Allowed.
                    writer.WritePropertyName("allowed");
                System.Text.Json.JsonSerializer.Serialize(writer, priceRow.Allowed, jsonSerializerOptions);
            }
            // Unset optional fields are left out entirely rather than written as null, which keeps
            // them absent when the JSON is read back.
            if (priceRow.PriceUnitOption.IsSet)
                writer.WriteString("priceUnit", priceRow.PriceUnit);

            if (priceRow.UnitFactorOption.IsSet)
                writer.WriteString("unitFactor", priceRow.UnitFactor);

            if (priceRow.SourceRefOption.IsSet)
                writer.WriteString("sourceRef", priceRow.SourceRef);

            // As with archivedAt, a set Option holding null makes .Value throw
            // InvalidOperationException.
            if (priceRow.VerifiedOption.IsSet)
                writer.WriteBoolean("verified", priceRow.VerifiedOption.Value!.Value);
        }
    }
}
