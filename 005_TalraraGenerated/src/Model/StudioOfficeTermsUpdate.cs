/*
 * Models the body of an office-terms update and converts it to and from JSON. Extra, Unlimited and
 * Reason are plain required properties. The three price strings and Note are each backed by an
 * Option that their setters mark as given, so a body can leave a field out, send it as null, or
 * send a value. The converter's Read keeps that three-way state by passing the raw Options to the
 * constructor, and WriteProperties writes an optional field only when its Option is set. Validate
 * checks ranges, lengths and the integer-string pattern of the prices; Read does not call it.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioOfficeTermsUpdate
    /// </summary>
    public partial class StudioOfficeTermsUpdate : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOfficeTermsUpdate" /> class.
        /// </summary>
        /// <param name="extra">extra</param>
        /// <param name="unlimited">unlimited</param>
        /// <param name="reason">reason</param>
        /// <param name="seatPrice">seatPrice</param>
        /// <param name="packPrice">packPrice</param>
        /// <param name="singlePrice">singlePrice</param>
        /// <param name="note">note</param>
        [JsonConstructor]
        public StudioOfficeTermsUpdate(int extra, bool unlimited, string reason, Option<string?> seatPrice = default, Option<string?> packPrice = default, Option<string?> singlePrice = default, Option<string> note = default)
        {
            // Required values are stored as given. No range or length rule is applied here; that
            // is left to Validate.
            Extra = extra;
            Unlimited = unlimited;
            Reason = reason;
            // The Options are stored as passed. An omitted argument leaves the field at
            // default(Option), the same starting state Read gives a property it never saw.
            SeatPriceOption = seatPrice;
            PackPriceOption = packPrice;
            SinglePriceOption = singlePrice;
            NoteOption = note;
        }

        /// <summary>
        /// Gets or Sets Extra
        /// </summary>
        [JsonPropertyName("extra")]
        public int Extra { get; set; }

        /// <summary>
        /// Gets or Sets Unlimited
        /// </summary>
        [JsonPropertyName("unlimited")]
        public bool Unlimited { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Used to track the state of SeatPrice
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SeatPriceOption { get; private set; }

        /// <summary>
        /// Gets or Sets SeatPrice
        /// </summary>
        [JsonPropertyName("seatPrice")]
        public string? SeatPrice { get { return this.SeatPriceOption.Value; } set { this.SeatPriceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of PackPrice
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PackPriceOption { get; private set; }

        /// <summary>
        /// Gets or Sets PackPrice
        /// </summary>
        [JsonPropertyName("packPrice")]
        public string? PackPrice { get { return this.PackPriceOption.Value; } set { this.PackPriceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of SinglePrice
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SinglePriceOption { get; private set; }

        /// <summary>
        /// Gets or Sets SinglePrice
        /// </summary>
        [JsonPropertyName("singlePrice")]
        public string? SinglePrice { get { return this.SinglePriceOption.Value; } set { this.SinglePriceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Note
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> NoteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Note
        /// </summary>
        [JsonPropertyName("note")]
        public string? Note { get { return this.NoteOption.Value; } set { this.NoteOption = new Option<string>(value!); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump of every property. A null string appends nothing, so a null
            // price shows as an empty value after its label, and Unlimited prints as True or
            // False.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioOfficeTermsUpdate {\n");
            sb.Append("  Extra: ").Append(Extra).Append("\n");
            sb.Append("  Unlimited: ").Append(Unlimited).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  SeatPrice: ").Append(SeatPrice).Append("\n");
            sb.Append("  PackPrice: ").Append(PackPrice).Append("\n");
            sb.Append("  SinglePrice: ").Append(SinglePrice).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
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
            // Extra must lie in 0 to 10000 inclusive: 10000 passes, 10001 yields this result and
            // -1 yields the next. Results are yielded lazily, so every broken rule is reported,
            // not only the first.
            if (this.Extra > 10000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Extra, must be a value less than or equal to 10000.", new [] { "Extra" });
            }

            if (this.Extra < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Extra, must be a value greater than or equal to 0.", new [] { "Extra" });
            }

            // Reason (string) maxLength
            if (this.Reason != null && this.Reason.Length > 500)
            {
                // Reason passes with 8 to 500 characters inclusive. A 7-character reason trips the
                // minimum check below and a 501-character one trips this maximum check. A null
                // Reason skips both, so its nullness is enforced only by the converter's Read and
                // WriteProperties.
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // Reason (string) minLength
            if (this.Reason != null && this.Reason.Length < 8)
            {
                yield return new ValidationResult("Invalid value for Reason, length must be greater than 8.", new [] { "Reason" });
            }

            // SeatPrice (string) pattern
            Regex regexSeatPrice = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // The pattern allows an optional leading minus and then one or more digits filling the
            // whole string. "-250" and "1200" pass, while "12.50" and "+5" fail. The check is
            // skipped whenever the Option's value is null, which covers an explicit null. The
            // Regex is rebuilt on each Validate call, and its text is appended to the message.
            if (this.SeatPriceOption.Value != null && false == regexSeatPrice.Match(this.SeatPriceOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for SeatPrice, must match a pattern of " + regexSeatPrice, new [] { "SeatPrice" });
            }

            // PackPrice (string) pattern
            Regex regexPackPrice = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Same integer-string rule as SeatPrice, applied to PackPrice.
            if (this.PackPriceOption.Value != null && false == regexPackPrice.Match(this.PackPriceOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for PackPrice, must match a pattern of " + regexPackPrice, new [] { "PackPrice" });
            }

            // SinglePrice (string) pattern
            Regex regexSinglePrice = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Same integer-string rule, applied to SinglePrice.
            if (this.SinglePriceOption.Value != null && false == regexSinglePrice.Match(this.SinglePriceOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for SinglePrice, must match a pattern of " + regexSinglePrice, new [] { "SinglePrice" });
            }

            // Note (string) maxLength
            if (this.Note != null && this.Note.Length > 500)
            {
                // Note may be null or up to 500 characters long; unlike Reason, it has no minimum.
                yield return new ValidationResult("Invalid value for Note, length must be less than 500.", new [] { "Note" });
            }

            // Ends the sequence, with no results yielded when every rule holds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioOfficeTermsUpdate" />
    /// </summary>
    public class StudioOfficeTermsUpdateJsonConverter : JsonConverter<StudioOfficeTermsUpdate>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioOfficeTermsUpdate" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="StudioOfficeTermsUpdate" /></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioOfficeTermsUpdate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Same depth-bounded walk as StudioOfficeTermsJsonConverter.Read: names are matched
            // only one level below the opening token, and the loop stops at the matching close.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Slots stay at their default until their name is seen. The optional ones are later
            // passed to the model as Options, so absent, null and a value remain distinct.
            Option<int?> extra = default;
            Option<bool?> unlimited = default;
            Option<string> reason = default;
            Option<string?> seatPrice = default;
            Option<string?> packPrice = default;
            Option<string?> singlePrice = default;
            Option<string> note = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names nested inside an unknown property's object value are passed over by this
                // depth test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "extra":
                            // GetInt32 throws on a non-integer or out-of-range number. Validate's
                            // 0 to 10000 rule is not applied here, so 20000 reads without error.
                            extra = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "unlimited":
                            unlimited = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "reason":
                            // A JSON null reason gives null despite the !, and the null check
                            // after the loop rejects it.
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "seatPrice":
                            // A price sent as null becomes a set Option holding null, which
                            // WriteProperties writes back as an explicit null.
                            seatPrice = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "packPrice":
                            packPrice = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "singlePrice":
                            singlePrice = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "note":
                            // Unlike the prices, a note sent as null is read here but rejected
                            // after the loop.
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only extra, unlimited and reason must be present, and missing ones are reported in
            // that order.
            if (!extra.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTermsUpdate.", nameof(extra));

            if (!unlimited.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTermsUpdate.", nameof(unlimited));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class StudioOfficeTermsUpdate.", nameof(reason));

            if (extra.IsSet && extra.Value == null)
                throw new ArgumentNullException(nameof(extra), "Property is not nullable for class StudioOfficeTermsUpdate.");

            if (unlimited.IsSet && unlimited.Value == null)
                throw new ArgumentNullException(nameof(unlimited), "Property is not nullable for class StudioOfficeTermsUpdate.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class StudioOfficeTermsUpdate.");

            // note may be absent but not null; the prices may be either.
            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class StudioOfficeTermsUpdate.");

            // The optional fields go in as raw Options rather than values, so the model's presence
            // state matches the JSON. A seatPrice that was never seen keeps the same Option state
            // it started with.
            return new StudioOfficeTermsUpdate(extra.Value!.Value!, unlimited.Value!.Value!, reason.Value!, seatPrice, packPrice, singlePrice, note);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOfficeTermsUpdate" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOfficeTermsUpdate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioOfficeTermsUpdate studioOfficeTermsUpdate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write only adds the braces. WriteProperties writes the members, so it can be reused
            // inside an object opened elsewhere.
            WriteProperties(writer, studioOfficeTermsUpdate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOfficeTermsUpdate" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOfficeTermsUpdate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioOfficeTermsUpdate studioOfficeTermsUpdate, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reason must be non-null. Note is checked only when its Option is set, and the Note
            // setter wraps even null in a new Option, so assigning null to Note makes this method
            // throw.
            if (studioOfficeTermsUpdate.Reason == null)
                throw new ArgumentNullException(nameof(studioOfficeTermsUpdate.Reason), "Property is required for class StudioOfficeTermsUpdate.");

            if (studioOfficeTermsUpdate.NoteOption.IsSet && studioOfficeTermsUpdate.Note == null)
                throw new ArgumentNullException(nameof(studioOfficeTermsUpdate.Note), "Property is required for class StudioOfficeTermsUpdate.");

            // Extra is written as stored; values outside Validate's range are not blocked here.
            writer.WriteNumber("extra", studioOfficeTermsUpdate.Extra);

            writer.WriteBoolean("unlimited", studioOfficeTermsUpdate.Unlimited);

            writer.WriteString("reason", studioOfficeTermsUpdate.Reason);

            // Each price has three cases: an unset Option writes nothing, a set null writes an
            // explicit null, and a value writes the string. For example, after SeatPrice = null
            // the output contains "seatPrice": null.
            if (studioOfficeTermsUpdate.SeatPriceOption.IsSet)
                if (studioOfficeTermsUpdate.SeatPriceOption.Value != null)
                    writer.WriteString("seatPrice", studioOfficeTermsUpdate.SeatPrice);
                else
                    writer.WriteNull("seatPrice");

            if (studioOfficeTermsUpdate.PackPriceOption.IsSet)
                if (studioOfficeTermsUpdate.PackPriceOption.Value != null)
                    writer.WriteString("packPrice", studioOfficeTermsUpdate.PackPrice);
                else
                    writer.WriteNull("packPrice");

            if (studioOfficeTermsUpdate.SinglePriceOption.IsSet)
                if (studioOfficeTermsUpdate.SinglePriceOption.Value != null)
                    writer.WriteString("singlePrice", studioOfficeTermsUpdate.SinglePrice);
                else
                    writer.WriteNull("singlePrice");

            // A set Note is non-null because of the check above, so only the string case is
            // needed.
            if (studioOfficeTermsUpdate.NoteOption.IsSet)
                writer.WriteString("note", studioOfficeTermsUpdate.Note);
        }
    }
}
