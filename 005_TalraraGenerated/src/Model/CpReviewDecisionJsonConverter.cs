using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpReviewDecision
    /// </summary>
    public enum CpReviewDecision
    {
        /// <summary>
        /// Enum CpReviewDecisionApprove for "approve"
        /// </summary>
        CpReviewDecisionApprove = 1,

        /// <summary>
        /// Enum CpReviewDecisionQuestion for "question"
        /// </summary>
        CpReviewDecisionQuestion = 2,

        /// <summary>
        /// Enum CpReviewDecisionResolve for "resolve"
        /// </summary>
        CpReviewDecisionResolve = 3,

        /// <summary>
        /// Enum CpReviewDecisionNonReimbursable for "non-reimbursable"
        /// </summary>
        CpReviewDecisionNonReimbursable = 4,

        /// <summary>
        /// Enum CpReviewDecisionReply for "reply"
        /// </summary>
        CpReviewDecisionReply = 5
    }

    /// <summary>
    /// Converts <see cref="CpReviewDecision"/> to and from its JSON value
    /// </summary>
    public static class CpReviewDecisionValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpReviewDecision"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpReviewDecision"/></returns>
        public static CpReviewDecision FromString(string value)
        {
            // Ordinal, case-sensitive match; "Approve" is not recognised.
            if (value.Equals("approve"))
                return CpReviewDecision.CpReviewDecisionApprove;

            if (value.Equals("question"))
                return CpReviewDecision.CpReviewDecisionQuestion;

            if (value.Equals("resolve"))
                return CpReviewDecision.CpReviewDecisionResolve;

            // The hyphen in "non-reimbursable" is part of the wire value and must match exactly.
            if (value.Equals("non-reimbursable"))
                return CpReviewDecision.CpReviewDecisionNonReimbursable;

            if (value.Equals("reply"))
                return CpReviewDecision.CpReviewDecisionReply;

            // Unknown text throws NotImplementedException; FromStringOrDefault returns null for
            // the same input.
            throw new NotImplementedException($"Could not convert value to type CpReviewDecision: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpReviewDecision"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpReviewDecision"/></returns>
        public static CpReviewDecision? FromStringOrDefault(string value)
        {
            if (value.Equals("approve"))
                return CpReviewDecision.CpReviewDecisionApprove;

            if (value.Equals("question"))
                return CpReviewDecision.CpReviewDecisionQuestion;

            if (value.Equals("resolve"))
                return CpReviewDecision.CpReviewDecisionResolve;

            if (value.Equals("non-reimbursable"))
                return CpReviewDecision.CpReviewDecisionNonReimbursable;

            if (value.Equals("reply"))
                return CpReviewDecision.CpReviewDecisionReply;
            
            // Null means the text matched none of the five decisions.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpReviewDecision"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpReviewDecision"/></param>
        /// <returns>Enum CpReviewDecision as string</returns>
        public static string ToJsonValue(CpReviewDecision value)
        {
            // Each of the five members maps to exactly one text, the same text FromString accepts.
            if (value == CpReviewDecision.CpReviewDecisionApprove)
                return "approve";

            if (value == CpReviewDecision.CpReviewDecisionQuestion)
                return "question";

            if (value == CpReviewDecision.CpReviewDecisionResolve)
                return "resolve";

            if (value == CpReviewDecision.CpReviewDecisionNonReimbursable)
                return "non-reimbursable";

            if (value == CpReviewDecision.CpReviewDecisionReply)
                return "reply";

            // Only a number cast to CpReviewDecision that names no member reaches this throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpReviewDecision"/>
    /// </summary>
    public class CpReviewDecisionJsonConverter : JsonConverter<CpReviewDecision>
    {
        /// <summary>
        /// Returns a CpReviewDecision from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpReviewDecision Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token; a JSON null yields null and ends in the
            // exception below.
            string? rawValue = reader.GetString();

            CpReviewDecision? value = rawValue == null
                ? null
                : CpReviewDecisionValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Null and unknown text both fail here for the non-nullable decision.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpReviewDecision to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpReviewDecision">The <see cref="CpReviewDecision"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpReviewDecision cpReviewDecision, JsonSerializerOptions options)
        {
            // Written as its text, so a round trip through Read gives back the same member.
            writer.WriteStringValue(CpReviewDecisionValueConverter.ToJsonValue(cpReviewDecision).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpReviewDecision?"/>
    /// </summary>
    public class CpReviewDecisionNullableJsonConverter : JsonConverter<CpReviewDecision?>
    {
        /// <summary>
        /// Returns a CpReviewDecision? from the Json object
        /// </summary>
        /// <param name="reader">The <see cref="Utf8JsonReader"/></param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert</param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        /// <returns></returns>
        public override CpReviewDecision? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is checked before GetString, so it reads as no decision instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            CpReviewDecision? value = rawValue == null
                ? null
                : CpReviewDecisionValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return value.Value;

            // Unrecognised text still throws even though the target is nullable.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the CpReviewDecision? to the json writer
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/></param>
        /// <param name="cpReviewDecision">The <see cref="CpReviewDecision"/></param>
        /// <param name="options">The <see cref="JsonSerializerOptions"/></param>
        public override void Write(Utf8JsonWriter writer, CpReviewDecision? cpReviewDecision, JsonSerializerOptions options)
        {
            // A null decision writes an explicit JSON null.
            if (cpReviewDecision == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(CpReviewDecisionValueConverter.ToJsonValue(cpReviewDecision.Value).ToString());
        }
    }
}
