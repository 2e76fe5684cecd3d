using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Talrara.Generated.Client;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines values for Tone.
    /// </summary>
    public static class ToneValueConverter
    {
        /// <summary>
        /// Converts string values to enum values
        /// </summary>
        /// <param name="value">string</param>
        /// <returns><see cref="Tone"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static Tone FromString(string value)
        {
            // Matching is exact and case-sensitive; "OK" or "Warn" falls through to the exception.
            if (value.Equals("default"))
                return Tone.Default;
            
            if (value.Equals("ok"))
                return Tone.Ok;
            
            if (value.Equals("warn"))
                return Tone.Warn;
            
            if (value.Equals("danger"))
                return Tone.Danger;
            
            if (value.Equals("info"))
                return Tone.Info;
            
            if (value.Equals("muted"))
                return Tone.Muted;
            
            // An unknown tone throws NotImplementedException; FromStringOrDefault is the form that
            // returns null.
            throw new NotImplementedException($"Could not convert value to type Tone: '{value}'");
        }

        /// <summary>
        /// Converts string values to enum values, or null, if the value does not exist
        /// </summary>
        /// <param name="value">string</param>
        /// <returns><see cref="Tone"/>?</returns>
        public static Tone? FromStringOrDefault(string value)
        {
            // These strings must match FromString and ToJsonValue so every tone round-trips.
            if (value.Equals("default"))
                return Tone.Default;
            
            if (value.Equals("ok"))
                return Tone.Ok;
            
            if (value.Equals("warn"))
                return Tone.Warn;
            
            if (value.Equals("danger"))
                return Tone.Danger;
            
            if (value.Equals("info"))
                return Tone.Info;
            
            if (value.Equals("muted"))
                return Tone.Muted;
            
            return null;
        }
        
        /// <summary>
        /// Converts the <see cref="Tone"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="Tone"/></param>
        /// <returns>string</returns>
        public static string ToJsonValue(Tone value)
        {
            if (value == Tone.Default)
                return "default";
            
            if (value == Tone.Ok)
                return "ok";
            
            if (value == Tone.Warn)
                return "warn";
            
            if (value == Tone.Danger)
                return "danger";
            
            if (value == Tone.Info)
                return "info";
            
            if (value == Tone.Muted)
                return "muted";
            
            // Reached only for a number outside the named Tone members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// Defines values for Tone.
    /// </summary>
    public class ToneJsonConverter : JsonConverter<Tone>
    {
        /// <summary>
        /// Returns the Tone from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override Tone Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws for a non-string token; a JSON null gives null and is rejected
            // below with JsonException.
            string? rawValue = reader.GetString();
            if (rawValue is not null && ToneValueConverter.FromStringOrDefault(rawValue) is { } enumValue)
                return enumValue;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the Tone to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tone"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, Tone tone, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ToneValueConverter.ToJsonValue(tone).ToString());
        }
    }

    /// <summary>
    /// Defines values for Tone.
    /// </summary>
    public class ToneNullableJsonConverter : JsonConverter<Tone?>
    {
        /// <summary>
        /// Returns the Tone from the Json object.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override Tone? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Null is handled before GetString so a null tone reads as null instead of failing.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            if (rawValue is not null && ToneValueConverter.FromStringOrDefault(rawValue) is { } enumValue)
                return enumValue;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the Tone to the Json object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tone"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, Tone? tone, JsonSerializerOptions options)
        {
			// A null tone is written as a JSON null rather than being left out.
			if (tone is not null)
				writer.WriteStringValue(ToneValueConverter.ToJsonValue(tone.Value).ToString());
			else
				writer.WriteNullValue();
        }
    }
}
