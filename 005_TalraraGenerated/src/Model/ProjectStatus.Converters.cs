#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="ProjectStatus"/> to and from the JSON value
    /// </summary>
    public static class ProjectStatusValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="ProjectStatus"/>
        /// </summary>
        public static ProjectStatus FromString(string value)
        {
            if (value.Equals("active"))
                return ProjectStatus.Active;

            if (value.Equals("archived"))
                return ProjectStatus.Archived;

            throw new NotImplementedException($"Could not convert value to type ProjectStatus: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="ProjectStatus"/>, or null when unknown
        /// </summary>
        public static ProjectStatus? FromStringOrDefault(string value)
        {
            if (value.Equals("active"))
                return ProjectStatus.Active;

            if (value.Equals("archived"))
                return ProjectStatus.Archived;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ProjectStatus"/> to the json value
        /// </summary>
        public static string ToJsonValue(ProjectStatus value)
        {
            if (value == ProjectStatus.Active)
                return "active";

            if (value == ProjectStatus.Archived)
                return "archived";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ProjectStatus"/>
    /// </summary>
    public class ProjectStatusJsonConverter : JsonConverter<ProjectStatus>
    {
        /// <summary>
        /// Returns a ProjectStatus from the Json object
        /// </summary>
        public override ProjectStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                throw new JsonException();

            return ProjectStatusValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the ProjectStatus to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectStatus value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ProjectStatusValueConverter.ToJsonValue(value));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ProjectStatus"/>
    /// </summary>
    public class ProjectStatusNullableJsonConverter : JsonConverter<ProjectStatus?>
    {
        /// <summary>
        /// Returns a ProjectStatus from the Json object
        /// </summary>
        public override ProjectStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            if (rawValue == null)
                return null;

            return ProjectStatusValueConverter.FromStringOrDefault(rawValue) ?? throw new JsonException();
        }

        /// <summary>
        /// Writes the ProjectStatus to the json writer
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectStatus? value, JsonSerializerOptions options)
        {
            if (value == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(ProjectStatusValueConverter.ToJsonValue(value.Value));
        }
    }

}
