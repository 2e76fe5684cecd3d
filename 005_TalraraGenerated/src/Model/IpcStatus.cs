#pragma warning disable CS8764
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using System.Text.Json;
using Talrara.Generated.Client;
using Talrara.Generated;
namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines IpcStatus
    /// </summary>
    public enum IpcStatus
    {
        /// <summary>
        /// Enum Draft for value: draft
        /// </summary>
        Draft = 1,

        /// <summary>
        /// Enum Submitted for value: submitted
        /// </summary>
        Submitted = 2,

        /// <summary>
        /// Enum Approved for value: approved
        /// </summary>
        Approved = 3,

        /// <summary>
        /// Enum Certified for value: certified
        /// </summary>
        Certified = 4,

        /// <summary>
        /// Enum Paid for value: paid
        /// </summary>
        Paid = 5,

        /// <summary>
        /// Enum Rejected for value: rejected
        /// </summary>
        Rejected = 6
    }

    /// <summary>
    /// Converts <see cref="IpcStatus"/> to and from the JSON value
    /// </summary>
    public static class IpcStatusValueConverter
    {
        /// <summary>
        /// Converts the <see cref="IpcStatus"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(IpcStatus value)
        {
            // Each enum member maps to one lowercase wire string; a new member needs a branch here
            // and in both parsers, or writing it throws.
            if (value == IpcStatus.Draft)
                return "draft";

            if (value == IpcStatus.Submitted)
                return "submitted";

            if (value == IpcStatus.Approved)
                return "approved";

            if (value == IpcStatus.Certified)
                return "certified";

            if (value == IpcStatus.Paid)
                return "paid";

            if (value == IpcStatus.Rejected)
                return "rejected";

            // Reached for an integer cast to IpcStatus that matches no named member, such as 0 or
            // 7.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="string"/> to the enum value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IpcStatus FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Draft" or "DRAFT" is not accepted.
            if (value.Equals("draft"))
                return IpcStatus.Draft;

            if (value.Equals("submitted"))
                return IpcStatus.Submitted;

            if (value.Equals("approved"))
                return IpcStatus.Approved;

            if (value.Equals("certified"))
                return IpcStatus.Certified;

            if (value.Equals("paid"))
                return IpcStatus.Paid;

            if (value.Equals("rejected"))
                return IpcStatus.Rejected;

            // A null argument throws NullReferenceException on the first Equals call, before this
            // line.
            throw new NotImplementedException($"Could not convert value to type IpcStatus: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="string"/> to the enum value, or null if not found
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IpcStatus? FromStringOrDefault(string value) 
        {
            // Same table as FromString, but an unknown string yields null instead of throwing,
            // which the JSON converters rely on.
            if (value.Equals("draft"))
                return IpcStatus.Draft;

            if (value.Equals("submitted"))
                return IpcStatus.Submitted;

            if (value.Equals("approved"))
                return IpcStatus.Approved;

            if (value.Equals("certified"))
                return IpcStatus.Certified;

            if (value.Equals("paid"))
                return IpcStatus.Paid;

            if (value.Equals("rejected"))
                return IpcStatus.Rejected;

            return null;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcStatus"/>
    /// </summary>
    public class IpcStatusJsonConverter : JsonConverter<IpcStatus>
    {
        /// <summary>
        /// Returns a <see cref="IpcStatus"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IpcStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException when the token is a number or other
            // non-string, so a numeric status is rejected.
            var rawValue = reader.GetString();

            // Both a JSON null and an unrecognised string end as JsonException, since this
            // converter serves the non-nullable type.
            if (rawValue == null || IpcStatusValueConverter.FromStringOrDefault(rawValue) is not IpcStatus result)
                throw new JsonException();

            return result;
        }

        /// <summary>
        /// Writes a <see cref="IpcStatus"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, IpcStatus ipcStatus, JsonSerializerOptions options)
        {
            // ToJsonValue throws NotImplementedException for an undefined enum value, so that
            // value is never written.
            writer.WriteStringValue(IpcStatusValueConverter.ToJsonValue(ipcStatus).ToString());
        }
    }

    /// <summary>
    /// A Json converter for nullable type <see cref="IpcStatus?"/>
    /// </summary>
    public class IpcStatusNullableJsonConverter : JsonConverter<IpcStatus?>
    {
        /// <summary>
        /// Returns a <see cref="IpcStatus"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IpcStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null becomes a null status here; only the nullable converter accepts it.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return default(IpcStatus?);
            }
            var rawValue = reader.GetString();

            if (rawValue == null || IpcStatusValueConverter.FromStringOrDefault(rawValue) is not IpcStatus result)
                throw new JsonException();

            return result;
        }

        /// <summary>
        /// Writes a <see cref="IpcStatus"/> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, IpcStatus? ipcStatus, JsonSerializerOptions options)
        {
            // A null status is written as an explicit JSON null, not left out.
            if (ipcStatus == null)
                writer.WriteNullValue();
            else
            writer.WriteStringValue(IpcStatusValueConverter.ToJsonValue(ipcStatus.Value).ToString());
        }
    }
}
