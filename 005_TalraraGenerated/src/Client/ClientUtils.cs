#nullable enable
#pragma warning disable CA1050

using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// Utility functions for use with the generated client.
    /// </summary>
    public static partial class ClientUtils
    {
        /// <summary>
        /// The base address for the API.
        /// </summary>
        public const string BASE_ADDRESS = "https://api.talrara.example/v1";

        /// <summary>
        /// The scheme component of the URL for the API.
        /// </summary>
        public const string SCHEME = "https";

        /// <summary>
        /// The context path component of the URL for the API.
        /// </summary>
        public const string CONTEXT_PATH = "/v1";

        /// <summary>
        /// The Host component of the URL for the API.
        /// </summary>
        public const string HOST = "api.talrara.example";

        /// <summary>
        /// ISO 8601 datetime format for serialization and deserialization.
        /// </summary>
        public const string ISO8601_DATETIME_FORMAT = "o";

        /// <summary>
        /// Convert a given <see cref="ApiKeyHeader"/> value to it's string representation.
        /// </summary>
        /// <param name="value">The <see cref="ApiKeyHeader"/> value to map to a string.</param>
        /// <returns>The string representation of the given <see cref="ApiKeyHeader"/>.</returns>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException">If the <paramref name="value"/> does not map to a string representation.</exception>
        public static string ApiKeyHeaderToString(ApiKeyHeader value)
        {
            switch (value)
            {
                // This is the HTTP header name that carries the staff access token.
                case ApiKeyHeader.StaffToken: return "X-Talrara-Staff-Token";
                // Any value not listed above, including a numeric cast outside the enum, throws
                // instead of producing a header name.
                default: throw new System.ComponentModel.InvalidEnumArgumentException(nameof(value), (int)value, value.GetType());
            }
        }

        /// <summary>
        /// Tries to deserialize the JSON string using the given <see cref="JsonSerializerOptions"/>.
        /// </summary>
        /// <typeparam name="T"><inheritdoc cref="JsonSerializer.Deserialize{TValue}(string, JsonSerializerOptions?)" path="/typeparam"/></typeparam>
        /// <param name="json"><inheritdoc cref="JsonSerializer.Deserialize{TValue}(string, JsonSerializerOptions?)" path="/param[@name='json']"/></param>
        /// <param name="options"><inheritdoc cref="JsonSerializer.Deserialize{TValue}(string, JsonSerializerOptions?)" path="/param[@name='options']"/></param>
        /// <param name="result">A representation of the JSON value.</param>
        /// <returns>Whether the deserialization was successful or not.</returns>
        /// <seealso cref="JsonSerializer.Deserialize{TValue}(string, JsonSerializerOptions?)"/>
        public static bool TryDeserialize<T>(string json, JsonSerializerOptions options, [NotNullWhen(true)] out T? result)
        {
            // Every exception is turned into a false return, so malformed JSON, a type mismatch
            // and a null json argument all look the same to the caller.
            try
            {
                result = JsonSerializer.Deserialize<T>(json, options);
                // A JSON literal null deserializes without throwing but yields null, so it counts
                // as failure here; this keeps the NotNullWhen(true) promise on result.
                return result is not null;
            }
            catch (Exception _)
            {
                // On failure the out value is default(T), which for a value type T is its zero
                // value, not null; callers must check the return value, not the out value.
                result = default(T);
                return false;
            }
        }

        /// <summary>
        /// Tries to deserialize the specified <paramref name="reader"/> using the specified <paramref name="options"/> instance.
        /// </summary>
        /// <typeparam name="T"><inheritdoc cref="JsonSerializer.Deserialize{TValue}(ref Utf8JsonReader, JsonSerializerOptions?)" path="/typeparam"/></typeparam>
        /// <param name="reader"><inheritdoc cref="JsonSerializer.Deserialize{TValue}(ref Utf8JsonReader, JsonSerializerOptions?)" path="/param[@name='reader']"/></param>
        /// <param name="options"><inheritdoc cref="JsonSerializer.Deserialize{TValue}(ref Utf8JsonReader, JsonSerializerOptions?)" path="/param[@name='options']"/></param>
        /// <param name="result">A representation of the JSON value.</param>
        /// <returns>Whether the deserialization was successful or not.</returns>
        /// <seealso cref="JsonSerializer.Deserialize{TValue}(ref Utf8JsonReader, JsonSerializerOptions?)"/>
        public static bool TryDeserialize<T>(ref Utf8JsonReader reader, JsonSerializerOptions options, [NotNullWhen(true)] out T? result)
        {
            // The reader is passed by ref, so on success it is left positioned after the value
            // just read; after a failure its position is whatever the serializer reached before
            // throwing.
            try
            {
                result = JsonSerializer.Deserialize<T>(ref reader, options);
                // Same rule as the string overload: a JSON null token reports false even though
                // the reader consumed it.
                return result is not null;
            }
            catch (Exception _)
            {
                result = default(T);
                return false;
            }
        }
    }
}
