using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines FinalAccountStatus
    /// </summary>
    public enum FinalAccountStatus
    {
        /// <summary>
        /// Enum None for value: none
        /// </summary>
        None = 1,

        /// <summary>
        /// Enum Draft for value: draft
        /// </summary>
        Draft = 2,

        /// <summary>
        /// Enum Agreed for value: agreed
        /// </summary>
        Agreed = 3,

        /// <summary>
        /// Enum Certified for value: certified
        /// </summary>
        Certified = 4
    }

    /// <summary>
    /// Converts <see cref="FinalAccountStatus"/> to and from the JSON value
    /// </summary>
    public static class FinalAccountStatusValueConverter
    {
        /// <summary>
        /// Converts the <see cref="FinalAccountStatus"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(FinalAccountStatus value)
        {
            // The mapping runs both ways and must be kept in step with FromString and
            // FromStringOrDefault; a member added to the enum but not listed here makes this
            // method throw.
            if (value == FinalAccountStatus.None)
                return "none";
            if (value == FinalAccountStatus.Draft)
                return "draft";
            if (value == FinalAccountStatus.Agreed)
                return "agreed";
            if (value == FinalAccountStatus.Certified)
                return "certified";
            // This is reached for any integer cast to the enum that has no named member, including
            // 0, since the members start at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="FinalAccountStatus"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static FinalAccountStatus FromString(string value)
        {
            // The match uses ordinal, case-sensitive equality: "Draft" does not match "draft", and
            // a null argument throws NullReferenceException.
            if (value.Equals("none"))
                return FinalAccountStatus.None;
            if (value.Equals("draft"))
                return FinalAccountStatus.Draft;
            if (value.Equals("agreed"))
                return FinalAccountStatus.Agreed;
            if (value.Equals("certified"))
                return FinalAccountStatus.Certified;
            throw new NotImplementedException($"Could not convert value to type FinalAccountStatus: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="FinalAccountStatus"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static FinalAccountStatus? FromStringOrDefault(string value)
        {
            // This is the same table as FromString, but an unknown string returns null instead of
            // throwing; the JSON converters use this form so they can raise JsonException instead.
            if (value.Equals("none"))
                return FinalAccountStatus.None;
            if (value.Equals("draft"))
                return FinalAccountStatus.Draft;
            if (value.Equals("agreed"))
                return FinalAccountStatus.Agreed;
            if (value.Equals("certified"))
                return FinalAccountStatus.Certified;
            return null;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="FinalAccountStatus"/>
    /// </summary>
    public class FinalAccountStatusJsonConverter : JsonConverter<FinalAccountStatus>
    {
        /// <summary>
        /// Returns a FinalAccountStatus from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override FinalAccountStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException for a number or boolean token, so only
            // string tokens and JSON null get as far as the check below.
            string? rawValue = reader.GetString();
            FinalAccountStatus? finalAccountStatus = rawValue == null
                ? null : FinalAccountStatusValueConverter.FromStringOrDefault(rawValue);
            // Both a JSON null and an unknown string end up as JsonException here, because the
            // non-nullable enum has no value to fall back on.
            if (finalAccountStatus == null)
                throw new JsonException();

            return (FinalAccountStatus)finalAccountStatus;
        }

        /// <summary>
        /// Writes a FinalAccountStatus as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountStatus"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, FinalAccountStatus finalAccountStatus, JsonSerializerOptions options)
        {
            // ToJsonValue throws NotImplementedException for an unnamed enum value, so writing one
            // fails instead of emitting a number.
            writer.WriteStringValue(FinalAccountStatusValueConverter.ToJsonValue(finalAccountStatus).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="FinalAccountStatus"/>
    /// </summary>
    public class FinalAccountStatusNullableJsonConverter : JsonConverter<FinalAccountStatus?>
    {
        /// <summary>
        /// Returns a FinalAccountStatus from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override FinalAccountStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only this nullable converter maps a JSON null to null; an unknown string still
            // throws JsonException, as in the non-nullable form.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            FinalAccountStatus? finalAccountStatus = rawValue == null
                ? null : FinalAccountStatusValueConverter.FromStringOrDefault(rawValue);
            if (finalAccountStatus == null)
                throw new JsonException();

            return finalAccountStatus;
        }

        /// <summary>
        /// Writes a FinalAccountStatus as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountStatus"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, FinalAccountStatus? finalAccountStatus, JsonSerializerOptions options)
        {
            if (finalAccountStatus == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(FinalAccountStatusValueConverter.ToJsonValue((FinalAccountStatus)finalAccountStatus).ToString());
        }
    }
}
