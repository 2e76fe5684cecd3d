#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ContactRequestDraft
    /// </summary>
    public class ContactRequestDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContactRequestDraft" /> class.
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="name">name</param>
        /// <param name="email">email</param>
        /// <param name="phone">phone</param>
        /// <param name="orgName">orgName</param>
        /// <param name="topic">topic</param>
        /// <param name="source">source</param>
        /// <param name="kind">kind</param>
        /// <param name="quotePlan">quotePlan</param>
        /// <param name="quoteSeats">quoteSeats</param>
        /// <param name="quoteProjects">quoteProjects</param>
        [JsonConstructor]
        public ContactRequestDraft(string message, Option<string?> name = default, Option<string?> email = default, Option<string?> phone = default, Option<string?> orgName = default, Option<ContactTopic?> topic = default, Option<SourceEnum?> source = default, Option<KindEnum?> kind = default, Option<PlanType?> quotePlan = default, Option<int?> quoteSeats = default, Option<int?> quoteProjects = default)
        {
            // Only Message is required. Every other parameter defaults to an unset Option, so
            // WriteProperties leaves that field out of the JSON instead of writing null.
            Message = message;
            // The Options are stored as given, so an explicitly set null stays distinguishable
            // from an omitted field.
            NameOption = name;
            EmailOption = email;
            PhoneOption = phone;
            OrgNameOption = orgName;
            TopicOption = topic;
            SourceOption = source;
            KindOption = kind;
            QuotePlanOption = quotePlan;
            QuoteSeatsOption = quoteSeats;
            QuoteProjectsOption = quoteProjects;
        }

        /// <summary>
        /// Used to track the state of Topic
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ContactTopic?> TopicOption { get; private set; }

        /// <summary>
        /// Gets or Sets Topic
        /// </summary>
        [JsonPropertyName("topic")]
        public ContactTopic? Topic { get { return this.TopicOption.Value; } set { this.TopicOption = new(value); } }

        /// <summary>
        /// Defines Source
        /// </summary>
        public enum SourceEnum
        {
            /// <summary>
            /// Enum Site for value: site
            /// </summary>
            Site = 1,

            /// <summary>
            /// Enum App for value: app
            /// </summary>
            App = 2
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SourceEnum SourceEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Site" or " site" falls through to the
            // exception. A null value throws NullReferenceException here.
            if (value.Equals("site"))
                return SourceEnum.Site;

            if (value.Equals("app"))
                return SourceEnum.App;

            // Unknown text throws. Callers that must not throw use SourceEnumFromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type SourceEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SourceEnum? SourceEnumFromStringOrDefault(string value)
        {
            // Same ordinal, case-sensitive rules as SourceEnumFromString, but an unknown value
            // yields null instead of throwing. The JSON converter depends on that null to raise
            // JsonException.
            if (value.Equals("site"))
                return SourceEnum.Site;

            if (value.Equals("app"))
                return SourceEnum.App;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="SourceEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string SourceEnumToJsonValue(SourceEnum? value)
        {
            // A null argument matches neither branch, so it reaches the throw. Numeric values
            // outside the declared members (for example (SourceEnum)7) throw the same way.
            if (value == SourceEnum.Site)
                return "site";

            if (value == SourceEnum.App)
                return "app";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Used to track the state of Source
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SourceEnum?> SourceOption { get; private set; }

        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [JsonPropertyName("source")]
        public SourceEnum? Source { get { return this.SourceOption.Value; } set { this.SourceOption = new(value); } }

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Message for value: message
            /// </summary>
            Message = 1,

            /// <summary>
            /// Enum Quote for value: quote
            /// </summary>
            Quote = 2
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Ordinal, case-sensitive match: only "message" and "quote" convert. "Quote" throws.
            if (value.Equals("message"))
                return KindEnum.Message;

            if (value.Equals("quote"))
                return KindEnum.Quote;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for unrecognised text rather than throwing. The converter turns that
            // null into a JsonException.
            if (value.Equals("message"))
                return KindEnum.Message;

            if (value.Equals("quote"))
                return KindEnum.Quote;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum? value)
        {
            // Null and any undeclared numeric value fall through to the throw below.
            if (value == KindEnum.Message)
                return "message";

            if (value == KindEnum.Quote)
                return "quote";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Used to track the state of Kind
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<KindEnum?> KindOption { get; private set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum? Kind { get { return this.KindOption.Value; } set { this.KindOption = new(value); } }

        /// <summary>
        /// Used to track the state of QuotePlan
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PlanType?> QuotePlanOption { get; private set; }

        /// <summary>
        /// Gets or Sets QuotePlan
        /// </summary>
        [JsonPropertyName("quotePlan")]
        public PlanType? QuotePlan { get { return this.QuotePlanOption.Value; } set { this.QuotePlanOption = new(value); } }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Used to track the state of Name
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption.Value; } set { this.NameOption = new(value); } }

        /// <summary>
        /// Used to track the state of Email
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EmailOption { get; private set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string? Email { get { return this.EmailOption.Value; } set { this.EmailOption = new(value); } }

        /// <summary>
        /// Used to track the state of Phone
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PhoneOption { get; private set; }

        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [JsonPropertyName("phone")]
        public string? Phone { get { return this.PhoneOption.Value; } set { this.PhoneOption = new(value); } }

        /// <summary>
        /// Used to track the state of OrgName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> OrgNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string? OrgName { get { return this.OrgNameOption.Value; } set { this.OrgNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of QuoteSeats
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> QuoteSeatsOption { get; private set; }

        /// <summary>
        /// Gets or Sets QuoteSeats
        /// </summary>
        [JsonPropertyName("quoteSeats")]
        public int? QuoteSeats { get { return this.QuoteSeatsOption.Value; } set { this.QuoteSeatsOption = new(value); } }

        /// <summary>
        /// Used to track the state of QuoteProjects
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> QuoteProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets QuoteProjects
        /// </summary>
        [JsonPropertyName("quoteProjects")]
        public int? QuoteProjects { get { return this.QuoteProjectsOption.Value; } set { this.QuoteProjectsOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nulls append as empty text, so an unset field and a set-but-null field print the
            // same. Enum values print as their C# member names, not their JSON strings.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ContactRequestDraft {\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Phone: ").Append(Phone).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  Topic: ").Append(Topic).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  QuotePlan: ").Append(QuotePlan).Append("\n");
            sb.Append("  QuoteSeats: ").Append(QuoteSeats).Append("\n");
            sb.Append("  QuoteProjects: ").Append(QuoteProjects).Append("\n");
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
            // Message (string) maxLength
            if (this.Message != null && this.Message.Length > 4000)
            {
                // Lengths are counted in UTF-16 code units. For example, a 4001-character message
                // fails, while exactly 4000 passes.
                yield return new ValidationResult("Invalid value for Message, length must be less than 4000.", new[] { "Message" });
            }

            // Message (string) minLength
            if (this.Message != null && this.Message.Length < 1)
            {
                // Only the empty string fails here. A one-character message passes.
                yield return new ValidationResult("Invalid value for Message, length must be greater than 1.", new[] { "Message" });
            }

            // Name (string) maxLength
            if (this.Name != null && this.Name.Length > 120)
            {
                // The limit is inclusive: 120 characters passes and 121 fails. A null Name is
                // skipped, whether it was never set or was set to null.
                yield return new ValidationResult("Invalid value for Name, length must be less than 120.", new[] { "Name" });
            }

            // Email (string) maxLength
            if (this.Email != null && this.Email.Length > 254)
            {
                // The limit is inclusive, so 254 characters are allowed. No format check is made
                // on the address.
                yield return new ValidationResult("Invalid value for Email, length must be less than 254.", new[] { "Email" });
            }

            // Phone (string) maxLength
            if (this.Phone != null && this.Phone.Length > 40)
            {
                // Only length is checked, with 40 allowed. Any characters are accepted.
                yield return new ValidationResult("Invalid value for Phone, length must be less than 40.", new[] { "Phone" });
            }

            // OrgName (string) maxLength
            if (this.OrgName != null && this.OrgName.Length > 160)
            {
                // 160 characters pass and 161 fail.
                yield return new ValidationResult("Invalid value for OrgName, length must be less than 160.", new[] { "OrgName" });
            }

            // QuoteSeats (int) maximum
            if (this.QuoteSeatsOption.IsSet && this.QuoteSeatsOption.Value > 500)
            {
                // The allowed range is 1 to 500 inclusive. An unset value skips the check. A
                // set-but-null value also passes, because a lifted comparison with null is false.
                yield return new ValidationResult("Invalid value for QuoteSeats, must be a value less than or equal to 500.", new[] { "QuoteSeats" });
            }

            // QuoteSeats (int) minimum
            if (this.QuoteSeatsOption.IsSet && this.QuoteSeatsOption.Value < 1)
            {
                // Zero or negative seats fail, so a quote with seats must ask for at least one.
                yield return new ValidationResult("Invalid value for QuoteSeats, must be a value greater than or equal to 1.", new[] { "QuoteSeats" });
            }

            // QuoteProjects (int) maximum
            if (this.QuoteProjectsOption.IsSet && this.QuoteProjectsOption.Value > 10000)
            {
                // The allowed range is 0 to 10000 inclusive. For example, 10000 passes and 10001
                // fails.
                yield return new ValidationResult("Invalid value for QuoteProjects, must be a value less than or equal to 10000.", new[] { "QuoteProjects" });
            }

            // QuoteProjects (int) minimum
            if (this.QuoteProjectsOption.IsSet && this.QuoteProjectsOption.Value < 0)
            {
                // Zero projects is allowed, unlike seats.
                yield return new ValidationResult("Invalid value for QuoteProjects, must be a value greater than or equal to 0.", new[] { "QuoteProjects" });
            }
        }
    }
}
