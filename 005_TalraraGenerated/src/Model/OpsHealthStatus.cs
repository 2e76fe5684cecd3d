#nullable enable
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using Microsoft.Extensions.Primitives;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines OpsHealthStatus
    /// </summary>
    public enum OpsHealthStatus
    {
        /// <summary>
        /// Enum Ok for value: ok
        /// </summary>
        Ok = 1,

        /// <summary>
        /// Enum Degraded for value: degraded
        /// </summary>
        Degraded = 2
    }

    /// <summary>
    /// Converter for enum OpsHealthStatus
    /// </summary>
    public static class OpsHealthStatusValueConverter
    {
        /// <summary>
        /// Converts string value opsHealthStatusString to an OpsHealthStatus value
        /// </summary>
        public static OpsHealthStatus FromString(string value)
        {
            // Matching is ordinal and case-sensitive; "OK" or " ok" is not recognized. A null
            // value throws NullReferenceException.
            if (value.Equals("ok"))
                return OpsHealthStatus.Ok;

            if (value.Equals("degraded"))
                return OpsHealthStatus.Degraded;

            // Unknown strings throw NotImplementedException rather than an argument or JSON
            // exception.
            throw new NotImplementedException($"Could not convert value to type OpsHealthStatus: '{value}'");
        }

        /// <summary>
        /// Converts string value opsHealthStatusString to an OpsHealthStatus? value; never throws an exception
        /// </summary>
        public static OpsHealthStatus? FromStringOrDefault(string value)
        {
            // Same mapping as FromString, but an unknown string gives null; a null argument still
            // throws.
            if (value.Equals("ok"))
                return OpsHealthStatus.Ok;

            if (value.Equals("degraded"))
                return OpsHealthStatus.Degraded;

            return null;
        }

        /// <summary>
        /// Converts an OpsHealthStatus? default to a string json value
        /// </summary>
        public static string ToJsonValue(OpsHealthStatus value)
        {
            if (value == OpsHealthStatus.Ok)
                return "ok";

            if (value == OpsHealthStatus.Degraded)
                return "degraded";

            // Reached for any integer cast to the enum that is not 1 or 2, including the default
            // value 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// JsonConverter for serializing <see cref="OpsHealthStatus"/> to and from the Json string name
    /// </summary>
    public class OpsHealthStatusJsonConverter : JsonConverter<OpsHealthStatus>
    {
        /// <summary>
        /// Returns a OpsHealthStatus instance
        /// </summary>
        public override OpsHealthStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the token is not a string or null, so a numeric status fails
            // before mapping.
            var opsHealthStatusString = reader.GetString();
            var opsHealthStatus = opsHealthStatusString == null ? default(OpsHealthStatus?) : OpsHealthStatusValueConverter.FromStringOrDefault(opsHealthStatusString);

            // A null token or an unknown name both end here as JsonException.
            if (opsHealthStatus == null)
                throw new JsonException();

            return (OpsHealthStatus)opsHealthStatus;
        }

        /// <summary>
        /// Writes the Json string name of <see cref="OpsHealthStatus" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, OpsHealthStatus opsHealthStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(OpsHealthStatusValueConverter.ToJsonValue(opsHealthStatus).ToString());
        }
    }

    /// <summary>
    /// JsonConverter for serializing <see cref="OpsHealthStatus"/> to and from the Json string name
    /// </summary>
    public class OpsHealthStatusNullableJsonConverter : JsonConverter<OpsHealthStatus?>
    {
        /// <summary>
        /// Returns a OpsHealthStatus? instance
        /// </summary>
        public override OpsHealthStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null status; any other token must be a known string name.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var opsHealthStatusString = reader.GetString();
            var opsHealthStatus = opsHealthStatusString == null ? default(OpsHealthStatus?) : OpsHealthStatusValueConverter.FromStringOrDefault(opsHealthStatusString);

            if (opsHealthStatus == null)
                throw new JsonException();

            return (OpsHealthStatus)opsHealthStatus;
        }

        /// <summary>
        /// Writes the Json string name of <see cref="OpsHealthStatus" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, OpsHealthStatus? opsHealthStatus, JsonSerializerOptions options)
        {
            if (opsHealthStatus == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(OpsHealthStatusValueConverter.ToJsonValue((OpsHealthStatus)opsHealthStatus).ToString());
        }
    }
}
