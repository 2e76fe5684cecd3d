/*
 * Defines PublicSupport and its JSON converter. The model has four required members: a payment
 * channel list, two strings and a nested trial offer. Two optional members, price visibility and a
 * bool?, are kept in Option wrappers, so "never set" differs from "set". The property setters wrap
 * any assigned value, null included, and mark it set. Read collects the six keys, requires the
 * four, refuses nulls, and passes the two optional Options straight into the constructor. Write
 * checks required members for null first, then writes the optional keys only when their Option is
 * set, so absent values round-trip as absent keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PublicSupport
    /// </summary>
    public partial class PublicSupport : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PublicSupport" /> class.
        /// </summary>
        /// <param name="paymentChannels">paymentChannels (required).</param>
        /// <param name="whatsapp">whatsapp (required).</param>
        /// <param name="hours">hours (required).</param>
        /// <param name="trial">trial (required).</param>
        /// <param name="priceVisibility">priceVisibility.</param>
        /// <param name="siteLanguageByDevice">siteLanguageByDevice.</param>
        [JsonConstructor]
        public PublicSupport(List<PaymentChannel> paymentChannels, string whatsapp, string hours, PublicTrialOffer trial, Client.Option<PublicPriceVisibility> priceVisibility = default, Client.Option<bool?> siteLanguageByDevice = default)
        {
            // Required values are stored as given, with no null checks here; nulls in them are
            // only caught when the converter writes. The optional parameters arrive as Options, so
            // leaving them at default keeps them unset.
            PaymentChannels = paymentChannels;
            Whatsapp = whatsapp;
            Hours = hours;
            Trial = trial;
            PriceVisibilityOption = priceVisibility;
            SiteLanguageByDeviceOption = siteLanguageByDevice;
        }

        /// <summary>
        /// Gets or Sets PaymentChannels
        /// </summary>
        [JsonPropertyName("paymentChannels")]
        public List<PaymentChannel> PaymentChannels { get; set; }

        /// <summary>
        /// Gets or Sets Whatsapp
        /// </summary>
        [JsonPropertyName("whatsapp")]
        public string Whatsapp { get; set; }

        /// <summary>
        /// Gets or Sets Hours
        /// </summary>
        [JsonPropertyName("hours")]
        public string Hours { get; set; }

        /// <summary>
        /// Gets or Sets Trial
        /// </summary>
        [JsonPropertyName("trial")]
        public PublicTrialOffer Trial { get; set; }

        /// <summary>
        /// Used to track the state of PriceVisibility
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<PublicPriceVisibility> PriceVisibilityOption { get; private set; }

        /// <summary>
        /// Gets or Sets PriceVisibility
        /// </summary>
        [JsonPropertyName("priceVisibility")]
        public PublicPriceVisibility PriceVisibility { get { return this.PriceVisibilityOption.Value; } set { this.PriceVisibilityOption = new Client.Option<PublicPriceVisibility>(value); } }

        /// <summary>
        /// Used to track the state of SiteLanguageByDevice
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<bool?> SiteLanguageByDeviceOption { get; private set; }

        /// <summary>
        /// Gets or Sets SiteLanguageByDevice
        /// </summary>
        [JsonPropertyName("siteLanguageByDevice")]
        public bool? SiteLanguageByDevice { get { return this.SiteLanguageByDeviceOption.Value; } set { this.SiteLanguageByDeviceOption = new Client.Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested values are appended through their own ToString. For PaymentChannels this is
            // List<T>.ToString, which gives the list's type name rather than its items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PublicSupport {\n");
            sb.Append("  PaymentChannels: ").Append(PaymentChannels).Append("\n");
            sb.Append("  Whatsapp: ").Append(Whatsapp).Append("\n");
            sb.Append("  Hours: ").Append(Hours).Append("\n");
            sb.Append("  Trial: ").Append(Trial).Append("\n");
            sb.Append("  PriceVisibility: ").Append(PriceVisibility).Append("\n");
            sb.Append("  SiteLanguageByDevice: ").Append(SiteLanguageByDevice).Append("\n");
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
            // No rules are checked, so any instance passes validation, including one with null
            // required members.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PublicSupport" />
    /// </summary>
    public class PublicSupportJsonConverter : JsonConverter<PublicSupport>
    {
        /// <summary>
        /// Deserializes json to <see cref="PublicSupport" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PublicSupport Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Uses the same depth bookkeeping as the other converters. Own keys are one level
            // below the opening token, and the loop ends at the end token back at that depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays unset until its key is seen; a repeated key simply overwrites the
            // earlier value.
            Client.Option<List<PaymentChannel>> paymentChannels = default;
            Client.Option<string> whatsapp = default;
            Client.Option<string> hours = default;
            Client.Option<PublicTrialOffer> trial = default;
            Client.Option<PublicPriceVisibility> priceVisibility = default;
            Client.Option<bool?> siteLanguageByDevice = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // After this Read the reader sits on the value. For nested values,
                    // JsonSerializer.Deserialize consumes the whole object or array and leaves the
                    // reader on its closing token, so the next loop Read moves to the following
                    // key.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "paymentChannels":
                            // A JSON null yields a null list here. The ! only silences the
                            // compiler, and the null is rejected further down.
                            paymentChannels = new Client.Option<List<PaymentChannel>>(JsonSerializer.Deserialize<List<PaymentChannel>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "whatsapp":
                            // GetString returns null for a JSON null and throws for a number or
                            // boolean, so "whatsapp": 5 fails here rather than being converted.
                            whatsapp = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "hours":
                            hours = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "trial":
                            trial = new Client.Option<PublicTrialOffer>(JsonSerializer.Deserialize<PublicTrialOffer>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "priceVisibility":
                            // Uses whatever converter the options resolve for
                            // PublicPriceVisibility. A JSON null gives null, which is rejected
                            // below even though the key itself is optional.
                            priceVisibility = new Client.Option<PublicPriceVisibility>(JsonSerializer.Deserialize<PublicPriceVisibility>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "siteLanguageByDevice":
                            // Stored as bool?, so a literal null is kept as set-but-null and
                            // refused below rather than being treated as absent.
                            siteLanguageByDevice = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are ignored. Their nested tokens are walked by the loop but
                        // never matched, because of the depth test.
                        default:
                            break;
                    }
                }
            }
            // Only the four required keys are checked for presence; priceVisibility and
            // siteLanguageByDevice may be missing.
            if (!paymentChannels.IsSet)
                throw new ArgumentException("Property is required for class PublicSupport.", nameof(paymentChannels));

            if (!whatsapp.IsSet)
                throw new ArgumentException("Property is required for class PublicSupport.", nameof(whatsapp));

            if (!hours.IsSet)
                throw new ArgumentException("Property is required for class PublicSupport.", nameof(hours));

            if (!trial.IsSet)
                throw new ArgumentException("Property is required for class PublicSupport.", nameof(trial));

            // Null checks come after all presence checks. For the two optional keys they fire only
            // when the key was present with null: {"siteLanguageByDevice": null} is rejected,
            // while leaving the key out is accepted.
            if (paymentChannels.IsSet && paymentChannels.Value == null)
                throw new ArgumentNullException(nameof(paymentChannels), "Property is not nullable for class PublicSupport.");

            if (whatsapp.IsSet && whatsapp.Value == null)
                throw new ArgumentNullException(nameof(whatsapp), "Property is not nullable for class PublicSupport.");

            if (hours.IsSet && hours.Value == null)
                throw new ArgumentNullException(nameof(hours), "Property is not nullable for class PublicSupport.");

            if (trial.IsSet && trial.Value == null)
                throw new ArgumentNullException(nameof(trial), "Property is not nullable for class PublicSupport.");

            if (priceVisibility.IsSet && priceVisibility.Value == null)
                throw new ArgumentNullException(nameof(priceVisibility), "Property is not nullable for class PublicSupport.");

            if (siteLanguageByDevice.IsSet && siteLanguageByDevice.Value == null)
                throw new ArgumentNullException(nameof(siteLanguageByDevice), "Property is not nullable for class PublicSupport.");

            // The optional Options are handed through unchanged, so an absent key stays unset on
            // the model and Write later leaves it out.
            return new PublicSupport(paymentChannels.Value!, whatsapp.Value!, hours.Value!, trial.Value!, priceVisibility, siteLanguageByDevice);
        }

        /// <summary>
        /// Serializes a <see cref="PublicSupport" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="publicSupport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PublicSupport publicSupport,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // This method adds the braces, while WriteProperties writes only the members, so they
            // can be placed into an object opened elsewhere.
            WriteProperties(writer, publicSupport, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PublicSupport" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="publicSupport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            PublicSupport publicSupport,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Required members are checked before anything is written, so a null one throws before
            // this object's keys are emitted. A model built through the constructor or setters
            // with nulls is caught only here.
            if (publicSupport.PaymentChannels == null)
                throw new ArgumentNullException(nameof(publicSupport.PaymentChannels), "Property is required for class PublicSupport.");

            if (publicSupport.Whatsapp == null)
                throw new ArgumentNullException(nameof(publicSupport.Whatsapp), "Property is required for class PublicSupport.");

            if (publicSupport.Hours == null)
                throw new ArgumentNullException(nameof(publicSupport.Hours), "Property is required for class PublicSupport.");

            if (publicSupport.Trial == null)
                throw new ArgumentNullException(nameof(publicSupport.Trial), "Property is required for class PublicSupport.");

            // PriceVisibility is checked only when it has been set. Assigning null through the
            // setter marks it set, so that case throws instead of writing null.
            if (publicSupport.PriceVisibilityOption.IsSet && publicSupport.PriceVisibility == null)
                throw new ArgumentNullException(nameof(publicSupport.PriceVisibility), "Property is required for class PublicSupport.");

            writer.WritePropertyName("paymentChannels");
            // Nested values go through JsonSerializer with the same options, so the converters
            // those options resolve decide their shape.
            JsonSerializer.Serialize(writer, publicSupport.PaymentChannels, jsonSerializerOptions);
            writer.WriteString("whatsapp", publicSupport.Whatsapp);
            writer.WriteString("hours", publicSupport.Hours);
            writer.WritePropertyName("trial");
            JsonSerializer.Serialize(writer, publicSupport.Trial, jsonSerializerOptions);
            // Optional keys are written only when their Option is set, matching Read, which allows
            // them to be absent.
            if (publicSupport.PriceVisibilityOption.IsSet)
            {
                writer.WritePropertyName("priceVisibility");
                JsonSerializer.Serialize(writer, publicSupport.PriceVisibility, jsonSerializerOptions);
            }
            if (publicSupport.SiteLanguageByDeviceOption.IsSet)
                writer.WriteBoolean("siteLanguageByDevice", publicSupport.SiteLanguageByDeviceOption.Value!.Value);
        }
    }
}
