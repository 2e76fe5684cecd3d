/*
 * Maps ContactTopic values to and from their JSON strings: pricing, payment, support, account and
 * other. Matching uses string.Equals, which is ordinal and case-sensitive, so "Pricing" matches
 * nothing. FromString throws on an unknown string, while FromStringOrDefault returns null, which
 * the JSON converters turn into a JsonException. ToJsonValue throws for any value outside the
 * five, such as an integer cast to the enum.
 */
#nullable enable

using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A value converter for enum  <see cref="ContactTopic" />
    /// </summary>
    public static class ContactTopicValueConverter
    {
        /// <summary>
        /// Converts a string to an enum <see cref="ContactTopic" />
        /// </summary>
        public static ContactTopic FromString(string value)
        {
            if (value.Equals("pricing"))
                return ContactTopic.Pricing;

            if (value.Equals("payment"))
                return ContactTopic.Payment;

            if (value.Equals("support"))
                return ContactTopic.Support;

            if (value.Equals("account"))
                return ContactTopic.Account;

            if (value.Equals("other"))
                return ContactTopic.Other;

            // Reached for any string outside the five, including differently cased forms and the
            // empty string.
            throw new NotImplementedException($"Could not convert value to type ContactTopic: '{value}'");
        }

        /// <summary>
        /// Converts a string to an enum <see cref="ContactTopic" />
        /// </summary>
        public static ContactTopic? FromStringOrDefault(string value)
        {
            if (value.Equals("pricing"))
                return ContactTopic.Pricing;

            if (value.Equals("payment"))
                return ContactTopic.Payment;

            if (value.Equals("support"))
                return ContactTopic.Support;

            if (value.Equals("account"))
                return ContactTopic.Account;

            if (value.Equals("other"))
                return ContactTopic.Other;

            // Returning null instead of throwing lets each caller choose its own error.
            return null;
        }

        /// <summary>
        /// Converts an enum to a string for JSON
        /// </summary>
        public static string ToJsonValue(ContactTopic value)
        {
            if (value == ContactTopic.Pricing)
                return "pricing";

            if (value == ContactTopic.Payment)
                return "payment";

            if (value == ContactTopic.Support)
                return "support";

            if (value == ContactTopic.Account)
                return "account";

            if (value == ContactTopic.Other)
                return "other";

            // Reached only for values that are not one of the five named members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
