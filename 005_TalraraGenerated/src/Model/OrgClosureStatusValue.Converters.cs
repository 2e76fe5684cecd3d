#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="OrgClosureStatusValue"/> to and from the JSON value
    /// </summary>
    public static class OrgClosureStatusValueValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="OrgClosureStatusValue"/>
        /// </summary>
        public static OrgClosureStatusValue FromString(string value)
        {
            if (value.Equals("requested"))
                return OrgClosureStatusValue.Requested;

            if (value.Equals("approved"))
                return OrgClosureStatusValue.Approved;

            if (value.Equals("cancelled"))
                return OrgClosureStatusValue.Cancelled;

            if (value.Equals("done"))
                return OrgClosureStatusValue.Done;

            throw new NotImplementedException($"Could not convert value to type OrgClosureStatusValue: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="OrgClosureStatusValue"/>, or null when unknown
        /// </summary>
        public static OrgClosureStatusValue? FromStringOrDefault(string value)
        {
            if (value.Equals("requested"))
                return OrgClosureStatusValue.Requested;

            if (value.Equals("approved"))
                return OrgClosureStatusValue.Approved;

            if (value.Equals("cancelled"))
                return OrgClosureStatusValue.Cancelled;

            if (value.Equals("done"))
                return OrgClosureStatusValue.Done;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="OrgClosureStatusValue"/> to the json value
        /// </summary>
        public static string ToJsonValue(OrgClosureStatusValue value)
        {
            if (value == OrgClosureStatusValue.Requested)
                return "requested";

            if (value == OrgClosureStatusValue.Approved)
                return "approved";

            if (value == OrgClosureStatusValue.Cancelled)
                return "cancelled";

            if (value == OrgClosureStatusValue.Done)
                return "done";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OrgClosureStatusValue"/>
    /// </summary>
    public class OrgClosureStatusValueJsonConverter : JsonConverter<OrgClosureStatusValue>
    {
        /// <summary>
        /// Returns a OrgClosureStatusValue from the Json object
        /// </summary>
        public override OrgClosureStatusValue Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                throw new JsonException();

            return OrgClosureStatusValueValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the OrgClosureStatusValue to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, OrgClosureStatusValue value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(OrgClosureStatusValueValueConverter.ToJsonValue(value));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OrgClosureStatusValue"/>
    /// </summary>
    public class OrgClosureStatusValueNullableJsonConverter : JsonConverter<OrgClosureStatusValue?>
    {
        /// <summary>
        /// Returns a OrgClosureStatusValue from the Json object
        /// </summary>
        public override OrgClosureStatusValue? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                return null;

            return OrgClosureStatusValueValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the OrgClosureStatusValue to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, OrgClosureStatusValue? value, JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(OrgClosureStatusValueValueConverter.ToJsonValue(value.Value));
        }
    }

}
