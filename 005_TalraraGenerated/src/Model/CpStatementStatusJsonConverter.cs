#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpStatementStatus" />
    /// </summary>
    public class CpStatementStatusJsonConverter : JsonConverter<CpStatementStatus>
    {
        /// <summary>
        /// Returns a <see cref="CpStatementStatus" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CpStatementStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token; a non-string token throws.
            string? rawValue = reader.GetString();
            // A null or unrecognised string both end in the JsonException below rather than a
            // default member.
            CpStatementStatus? value = rawValue == null ? null : CpStatementStatusValueConverter.FromStringOrDefault(rawValue);
            if (value != null)
                return (CpStatementStatus)value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="CpStatementStatus" /> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpStatementStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpStatementStatus cpStatementStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CpStatementStatusValueConverter.ToJsonValue(cpStatementStatus).ToString());
        }
    }
}
