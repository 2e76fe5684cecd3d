using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines WorkflowKind
    /// </summary>
    [JsonConverter(typeof(WorkflowKindJsonConverter))]
    public enum WorkflowKind
    {
        /// <summary>
        /// Enum Sheet for value: sheet
        /// </summary>
        Sheet = 1,

        /// <summary>
        /// Enum Ipc for value: ipc
        /// </summary>
        Ipc = 2,

        /// <summary>
        /// Enum Final for value: final
        /// </summary>
        Final = 3
    }

    /// <summary>
    /// Converts <see cref="WorkflowKind"/> to and from its value
    /// </summary>
    public static class WorkflowKindValueConverter
    {
        /// <summary>
        /// Converts <see cref="WorkflowKind"/> to its string value
        /// </summary>
        /// <param name="value"><see cref="WorkflowKind"/> enum value</param>
        public static string ToJsonValue(WorkflowKind value)
        {
            // The JSON strings are lower case and matched exactly; for example Ipc is written as
            // "ipc".
            if (value == WorkflowKind.Sheet)
                return "sheet";

            if (value == WorkflowKind.Ipc)
                return "ipc";

            if (value == WorkflowKind.Final)
                return "final";
            
            // Reached only for a cast integer outside the defined members, such as
            // (WorkflowKind)0, since the members start at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts string value to a <see cref="WorkflowKind"/> enum value
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="WorkflowKind"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static WorkflowKind FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Sheet" or "SHEET" is rejected; value
            // must not be null or Equals throws.
            if (value.Equals("sheet"))
                return WorkflowKind.Sheet;

            if (value.Equals("ipc"))
                return WorkflowKind.Ipc;

            if (value.Equals("final"))
                return WorkflowKind.Final;
            
            // Unlike FromStringOrDefault, an unknown string throws here instead of giving null.
            throw new NotImplementedException($"Could not convert value to type WorkflowKind: '{value}'");
        }

        /// <summary>
        /// Converts string value to a <see cref="WorkflowKind"/> enum value or null.
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="WorkflowKind"/>?.</returns>
        public static WorkflowKind? FromStringOrDefault(string value)
        {
            if (value.Equals("sheet"))
                return WorkflowKind.Sheet;

            if (value.Equals("ipc"))
                return WorkflowKind.Ipc;

            if (value.Equals("final"))
                return WorkflowKind.Final;

            // Null lets callers choose their own error for unknown strings.
            return null;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WorkflowKind"/>
    /// </summary>
    public class WorkflowKindJsonConverter : JsonConverter<WorkflowKind>
    {
        /// <summary>
        /// Returns a WorkflowKind from the Json object
        /// </summary>
        public override WorkflowKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws on a non-string token, and a JSON null gives null here, which this
            // non-nullable converter turns into a JsonException below.
            var rawValue = reader.GetString();

            // An unknown string and a null both leave result null.
            WorkflowKind? result = rawValue == null ? default(WorkflowKind?) : WorkflowKindValueConverter.FromStringOrDefault(rawValue);
            
            if (result != null)
                return result.Value;

            // Every case that is neither null nor a known value ends here, so an unknown kind
            // never turns into a default member.
            throw new JsonException();
        }

        /// <summary>
        /// Writes a WorkflowKind as Json.
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            WorkflowKind workflowKind,
            JsonSerializerOptions options)
        {
            writer.WriteStringValue(WorkflowKindValueConverter.ToJsonValue(workflowKind).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WorkflowKind"/>
    /// </summary>
    public class WorkflowKindNullableJsonConverter : JsonConverter<WorkflowKind?>
    {
        /// <summary>
        /// Returns a WorkflowKind from the Json object
        /// </summary>
        public override WorkflowKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is checked first because it is valid for the nullable form and means no
            // kind.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var rawValue = reader.GetString();

            WorkflowKind? result = rawValue == null ? default(WorkflowKind?) : WorkflowKindValueConverter.FromStringOrDefault(rawValue);
            
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a WorkflowKind as Json.
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            WorkflowKind? workflowKind,
            JsonSerializerOptions options)
        {
            // Null is written as a JSON null, so Read gives back null on the round trip.
            if (workflowKind == null)
                writer.WriteNullValue();
            else
            {
                writer.WriteStringValue(WorkflowKindValueConverter.ToJsonValue(workflowKind.Value).ToString());
            }
        }
    }
}
