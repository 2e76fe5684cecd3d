/*
 * Converts BillingReceiptPdf to and from a JSON object of seven properties. Read stores each
 * property in an Option as it is met, then checks in two passes: first that every key was present,
 * then that the non-nullable ones are not null, so only readyAt and downloadUrl may carry JSON
 * null. Write checks Ref and State, then writes all seven keys, formatting both timestamps with
 * RequestedAtFormat and ReadyAtFormat under the invariant culture and writing explicit nulls for a
 * missing readyAt or downloadUrl.
 */
using Talrara.Generated.Client;
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BillingReceiptPdf" />
    /// </summary>
    public class BillingReceiptPdfJsonConverter : JsonConverter<BillingReceiptPdf>
    {
        /// <summary>
        /// The format to use to serialize RequestedAt
        /// </summary>
        public string RequestedAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// The format to use to serialize ReadyAt
        /// </summary>
        public string ReadyAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

/// <summary>
/// Deserializes json to <see cref="BillingReceiptPdf" />
/// </summary>
/// <param name="utf8JsonReader"></param>
/// <param name="typeToConvert"></param>
/// <param name="jsonSerializerOptions"></param>
/// <returns></returns>
/// <exception cref="JsonException"></exception>
        public override BillingReceiptPdf Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names of this object are read only at one level below this depth, and the
            // loop stops when the closing token returns to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at default, which the checks after the loop treat as not set, until
            // its key is met; a repeated key overwrites the earlier value.
            Option<Guid?> receiptId = default;
            Option<Guid?> jobId = default;
            Option<string?> varRef = default;
            Option<string?> state = default;
            Option<DateTimeOffset?> requestedAt = default;
            Option<DateTimeOffset?> readyAt = default;
            Option<string?> downloadUrl = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "receiptId":
                            // A JSON null is kept as a set Option with no value so the nullability
                            // check can report it; GetGuid is reached only for a non-null token.
                            receiptId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "jobId":
                            jobId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "ref":
                            // GetString returns null for a JSON null token, so despite the !
                            // operator a null can be stored here and is then rejected by the
                            // varRef nullability check.
                            varRef = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "state":
                            state = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "requestedAt":
                            // Read through the serializer with the supplied options, unlike the
                            // Guid and string properties, which are read straight from the reader.
                            requestedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "readyAt":
                            // Deserialized as a nullable DateTimeOffset, so a JSON null yields a
                            // set Option holding null, which the checks below accept.
                            readyAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "downloadUrl":
                            downloadUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }
            if (!receiptId.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(receiptId));

            if (!jobId.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(jobId));

            if (!varRef.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(varRef));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(state));

            if (!requestedAt.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(requestedAt));

            // readyAt must be present as a key even though its value may be null; the same holds
            // for downloadUrl below.
            if (!readyAt.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(readyAt));

            if (!downloadUrl.IsSet)
                throw new ArgumentException("Property is required for class BillingReceiptPdf.", nameof(downloadUrl));

            // Second pass: every key was present, so now null is rejected for the five
            // non-nullable properties; readyAt and downloadUrl get no such check.
            if (receiptId.IsSet && !receiptId.Value.HasValue)
                throw new ArgumentNullException(nameof(receiptId), "Property is not nullable for class BillingReceiptPdf.");

            if (jobId.IsSet && !jobId.Value.HasValue)
                throw new ArgumentNullException(nameof(jobId), "Property is not nullable for class BillingReceiptPdf.");

            if (varRef.IsSet && varRef.Value == null)
                throw new ArgumentNullException(nameof(varRef), "Property is not nullable for class BillingReceiptPdf.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class BillingReceiptPdf.");

            if (requestedAt.IsSet && !requestedAt.Value.HasValue)
                throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class BillingReceiptPdf.");

            // The checks above ensure the nested Value accesses meet neither an unset Option nor a
            // missing Guid or timestamp.
            return new BillingReceiptPdf(receiptId.Value!.Value!, jobId.Value!.Value!, varRef.Value!, state.Value!, requestedAt.Value!.Value!, readyAt.Value, downloadUrl.Value);
        }

/// <summary>
/// Serializes a <see cref="BillingReceiptPdf" />
/// </summary>
/// <param name="writer"></param>
/// <param name="billingReceiptPdf"></param>
/// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            BillingReceiptPdf billingReceiptPdf,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs and relies on the object opened here.
            WriteProperties(writer, billingReceiptPdf, jsonSerializerOptions);
            writer.WriteEndObject();
        }

/// <summary>
/// Serializes a <see cref="BillingReceiptPdf" />
/// </summary>
/// <param name="writer"></param>
/// <param name="billingReceiptPdf"></param>
/// <param name="jsonSerializerOptions"></param>
/// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            BillingReceiptPdf billingReceiptPdf,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the two required strings need this check, since the Guid and DateTimeOffset
            // properties are value types and cannot be null.
            if (billingReceiptPdf.Ref == null)
                throw new ArgumentNullException(nameof(billingReceiptPdf.Ref), "Property is required for class BillingReceiptPdf.");

            if (billingReceiptPdf.State == null)
                throw new ArgumentNullException(nameof(billingReceiptPdf.State), "Property is required for class BillingReceiptPdf.");

                // WriteString writes each Guid as a JSON string.
                writer.WriteString("receiptId", billingReceiptPdf.ReceiptId);
            writer.WriteString("jobId", billingReceiptPdf.JobId);
            writer.WriteString("ref", billingReceiptPdf.Ref);
            writer.WriteString("state", billingReceiptPdf.State);
            // The format quotes every separator so culture cannot change them, and prints seven
            // fractional-second digits followed by the offset from K, such as +02:00.
            writer.WriteString("requestedAt", billingReceiptPdf.RequestedAt.ToString(RequestedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            // A missing ReadyAt is written as an explicit null rather than left out, so reading
            // the output back still finds the required key.
            if (billingReceiptPdf.ReadyAt.HasValue)
                writer.WriteString("readyAt", billingReceiptPdf.ReadyAt.Value.ToString(ReadyAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("readyAt");
            // Same pattern as readyAt: null becomes JSON null so the key is always present.
            if (billingReceiptPdf.DownloadUrl != null)
                writer.WriteString("downloadUrl", billingReceiptPdf.DownloadUrl);
            else
                writer.WriteNull("downloadUrl");
        }
    }
}
