using System;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines how IpcNextStep values are serialized
    /// </summary>
    public static class IpcNextStepValueConverter
    {
        /// <summary>
        /// Create a <see cref="IpcNextStep"/> from a string value.
        /// </summary>
        public static IpcNextStep FromString(string value) {
            // The match is case-sensitive and exact, so "Submit" or " submit" throws here.
            if (value.Equals("submit"))
                return IpcNextStep.Submit;

            if (value.Equals("approve"))
                return IpcNextStep.Approve;

            if (value.Equals("certify"))
                return IpcNextStep.Certify;

            if (value.Equals("record-payment"))
                return IpcNextStep.RecordPayment;

            if (value.Equals("none"))
                return IpcNextStep.None;

            // An unknown value raises NotImplementedException, not a JSON error; the JSON
            // converter uses the non-throwing variant instead.
            throw new NotImplementedException($"Could not convert value to type IpcNextStep: '{value}'");
        }

        /// <summary>
        /// Create a <see cref="IpcNextStep"/> from a string value.
        /// <br/>If the value is not found returns null instead of throwing an error.
        /// </summary>
        public static IpcNextStep? FromStringOrDefault(string value) {
            if (value.Equals("submit"))
                return IpcNextStep.Submit;

            if (value.Equals("approve"))
                return IpcNextStep.Approve;

            if (value.Equals("certify"))
                return IpcNextStep.Certify;

            if (value.Equals("record-payment"))
                return IpcNextStep.RecordPayment;

            if (value.Equals("none"))
                return IpcNextStep.None;

            // Returning null lets callers turn an unknown value into their own error type.
            return null;
        }

        /// <summary>
        /// Convert the instance into a string value.
        /// </summary>
        public static string ToJsonValue(IpcNextStep value)
        {
            if (value == IpcNextStep.Submit)
                return "submit";

            if (value == IpcNextStep.Approve)
                return "approve";

            if (value == IpcNextStep.Certify)
                return "certify";

            if (value == IpcNextStep.RecordPayment)
                return "record-payment";

            if (value == IpcNextStep.None)
                return "none";

            // Reached only for a numeric value outside the five defined members, such as a cast
            // from 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcNextStep"/>
    /// </summary>
    public class IpcNextStepJsonConverter : JsonConverter<IpcNextStep>
    {
        /// <summary>
        /// Returns a <see cref="IpcNextStep"/> from the Json object
        /// </summary>
        public override IpcNextStep Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws for a non-string token and returns null for a JSON null, which the
            // next step turns into a JsonException.
            string rawValue = reader.GetString();

            IpcNextStep? result = rawValue == null
                ? null
                : IpcNextStepValueConverter.FromStringOrDefault(rawValue);

            // Both a null and an unrecognised string end up as JsonException, so serializer
            // callers see one error type.
            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="IpcNextStep"/> as a Json object
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IpcNextStep ipcNextStep, JsonSerializerOptions options)
        {
            writer.WriteStringValue(IpcNextStepValueConverter.ToJsonValue(ipcNextStep).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcNextStep"/>
    /// </summary>
    public class IpcNextStepNullableJsonConverter : JsonConverter<IpcNextStep?>
    {
        /// <summary>
        /// Returns a <see cref="IpcNextStep"/> from the Json object
        /// </summary>
        public override IpcNextStep? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // An explicit JSON null maps to a null result instead of an error, unlike the
            // non-nullable converter.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string rawValue = reader.GetString();

            IpcNextStep? result = rawValue == null
                ? null
                : IpcNextStepValueConverter.FromStringOrDefault(rawValue);

            return result ?? throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="IpcNextStep"/> as a Json object
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IpcNextStep? ipcNextStep, JsonSerializerOptions options)
        {
            // A null value is written as JSON null so it reads back as null through this
            // converter.
            if (ipcNextStep == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(IpcNextStepValueConverter.ToJsonValue(ipcNextStep.Value).ToString());
        }
    }
}
