using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

    /// <summary>
    /// Defines ProjectShape
    /// </summary>
    public enum ProjectShape
    {
        /// <summary>
        /// Enum Compound for value: compound
        /// </summary>
        Compound = 1,

        /// <summary>
        /// Enum Road for value: road
        /// </summary>
        Road = 2,

        /// <summary>
        /// Enum Bridge for value: bridge
        /// </summary>
        Bridge = 3,

        /// <summary>
        /// Enum House for value: house
        /// </summary>
        House = 4,

        /// <summary>
        /// Enum Program for value: program
        /// </summary>
        Program = 5
    }

    /// <summary>
    /// Converts <see cref="ProjectShape"/> to and from the JSON value
    /// </summary>
    public static class ProjectShapeValueConverter
    {
      /// <summary>
      /// Parses a given string into a ProjectShape
      /// </summary>
      /// <returns><see cref="ProjectShape"/></returns>
      /// <exception cref="NotImplementedException"></exception>
        public static ProjectShape FromString(string value)
        {

            // Matching is ordinal and case-sensitive, so "Road" or " road" is not recognised and
            // falls through to the exception.
            if (value.Equals("compound"))
                return ProjectShape.Compound;
            if (value.Equals("road"))
                return ProjectShape.Road;
            if (value.Equals("bridge"))
                return ProjectShape.Bridge;
            if (value.Equals("house"))
                return ProjectShape.House;
            if (value.Equals("program"))
                return ProjectShape.Program;
            // NotImplementedException is thrown for unknown text, not ArgumentException, so
            // callers catching argument errors will not catch it.
            throw new NotImplementedException($"Could not convert value to type ProjectShape: '{value}'");
        }

      /// <summary>
      /// Parses a given string into a ProjectShape
      /// </summary>
      /// <returns><see cref="ProjectShape"/></returns>
        public static ProjectShape? FromStringOrDefault(string value)
        {

            // Same matching as FromString, but an unknown value returns null instead of throwing;
            // the JSON converters depend on this.
            if (value.Equals("compound"))
                return ProjectShape.Compound;
            if (value.Equals("road"))
                return ProjectShape.Road;
            if (value.Equals("bridge"))
                return ProjectShape.Bridge;
            if (value.Equals("house"))
                return ProjectShape.House;
            if (value.Equals("program"))
                return ProjectShape.Program;
            return null;
        }

        /// <summary>
        /// Converts the <see cref="ProjectShape"/> to the json value
        /// </summary>
        /// <returns>JSON value</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(ProjectShape value)
        {
            // Each member maps back to the exact lowercase text that FromString accepts, so
            // writing and then reading returns the same value.
            if (value == ProjectShape.Compound)
                return "compound";
            if (value == ProjectShape.Road)
                return "road";
            if (value == ProjectShape.Bridge)
                return "bridge";
            if (value == ProjectShape.House)
                return "house";
            if (value == ProjectShape.Program)
                return "program";
            // Reached only for a numeric value outside the named members, such as (ProjectShape)0,
            // since the enum starts at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ProjectShape"/>
    /// </summary>
    public class ProjectShapeJsonConverter : JsonConverter<ProjectShape>
    {
        /// <summary>
        /// Returns the value converted to the <see cref="ProjectShape"/>
        /// </summary>
        /// <returns><see cref="ProjectShape"/></returns>
        /// <exception cref="JsonException"></exception>
        public override ProjectShape Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
          // GetString throws on a non-string token, so a number such as 2 is rejected instead of
          // being read as Road.
          string? projectShapeString = reader.GetString();

          ProjectShape? projectShape = projectShapeString == null
              ? null
              : ProjectShapeValueConverter.FromStringOrDefault(projectShapeString);

          // Both a null token and unknown text end up as JsonException, so a bad value fails the
          // whole read with a serializer error.
          if (projectShape.HasValue)
            return projectShape.Value;

          throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="ProjectShape"/> as a json value
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectShape projectShape, JsonSerializerOptions options)
        {
            // ToJsonValue throws for an undefined enum value, so writing fails rather than sending
            // an unknown string.
            writer.WriteStringValue(ProjectShapeValueConverter.ToJsonValue(projectShape).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ProjectShape"/>
    /// </summary>
    public class ProjectShapeNullableJsonConverter : JsonConverter<ProjectShape?>
    {
        /// <summary>
        /// Returns the value converted to the <see cref="ProjectShape"/>
        /// </summary>
        /// <returns><see cref="ProjectShape"/></returns>
        /// <exception cref="JsonException"></exception>
        public override ProjectShape? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
          // A JSON null is accepted here as an empty value; the non-nullable converter rejects it.
          if (reader.TokenType is JsonTokenType.Null)
            return null;

          string? projectShapeString = reader.GetString();

          ProjectShape? projectShape = projectShapeString == null
              ? null
              : ProjectShapeValueConverter.FromStringOrDefault(projectShapeString);

          if (projectShape.HasValue)
            return projectShape.Value;

          throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="ProjectShape"/> as a json value
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProjectShape? projectShape, JsonSerializerOptions options)
        {
            // An empty value is written as a JSON null rather than being left out.
            if (projectShape.HasValue)
                writer.WriteStringValue(ProjectShapeValueConverter.ToJsonValue(projectShape.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
