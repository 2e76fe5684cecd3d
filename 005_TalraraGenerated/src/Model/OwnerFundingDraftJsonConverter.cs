/*
 * Converts OwnerFundingDraft to and from JSON. Read collects the known top-level properties into
 * Option locals and requires kind, amount and receivedOn. It lets currency, fxRate, reference and
 * reverses be absent but never null, and passes the Options straight to the constructor so absence
 * is kept. WriteProperties checks for nulls first, then writes the three required fields and each
 * optional field whose Option is set. Only JSON shape and nulls are checked here; the pattern and
 * length rules live in the model's Validate, which neither method calls.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JSON converter for the <see cref="OwnerFundingDraft"/>.
    /// </summary>
    public class OwnerFundingDraftJsonConverter : JsonConverter<OwnerFundingDraft>
    {
        /// <summary>
        /// Gets or Sets ReceivedOnFormat.
        /// </summary>
        public string ReceivedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="OwnerFundingDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OwnerFundingDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind and receivedOn are held as nullable even though the model's are not, so that
            // absence and null can be told apart before unwrapping.
            Option<CpFundingKind?> kind = default;
            Option<string?> amount = default;
            Option<DateOnly?> receivedOn = default;
            Option<CpCurrency?> currency = default;
            Option<string?> fxRate = default;
            Option<string?> reference = default;
            Option<string?> reverses = default;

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
                        case "kind":
                            // Enum text is mapped by whatever converter the serializer options
                            // hold for CpFundingKind.
                            kind = new Option<CpFundingKind?>(JsonSerializer.Deserialize<CpFundingKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "amount":
                            // Amount must be a JSON string: an unquoted 12.50 is a number token,
                            // and GetString throws InvalidOperationException on it. Any string is
                            // accepted here, including "1,000", since the decimal pattern is only
                            // checked by Validate.
                            amount = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "receivedOn":
                            // Read as non-nullable DateOnly, so the serializer rejects a JSON null
                            // with JsonException before the null check below.
                            receivedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "currency":
                            currency = new Option<CpCurrency?>(JsonSerializer.Deserialize<CpCurrency?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fxRate":
                            // Like amount, fxRate must arrive as a JSON string; a bare number
                            // token makes GetString throw.
                            fxRate = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "reference":
                            reference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "reverses":
                            reverses = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing required fields raise ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class OwnerFundingDraft.", nameof(kind));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class OwnerFundingDraft.", nameof(amount));

            if (!receivedOn.IsSet)
                throw new ArgumentException("Property is required for class OwnerFundingDraft.", nameof(receivedOn));

            if (kind.IsSet && kind.Value.IsNull())
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class OwnerFundingDraft.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class OwnerFundingDraft.");

            if (receivedOn.IsSet && receivedOn.Value.IsNull())
                throw new ArgumentNullException(nameof(receivedOn), "Property is not nullable for class OwnerFundingDraft.");

            // Optional fields here may be omitted, but if present they must not be null:
            // {"currency":null} throws ArgumentNullException.
            if (currency.IsSet && currency.Value.IsNull())
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class OwnerFundingDraft.");

            if (fxRate.IsSet && fxRate.Value == null)
                throw new ArgumentNullException(nameof(fxRate), "Property is not nullable for class OwnerFundingDraft.");

            if (reference.IsSet && reference.Value == null)
                throw new ArgumentNullException(nameof(reference), "Property is not nullable for class OwnerFundingDraft.");

            if (reverses.IsSet && reverses.Value == null)
                throw new ArgumentNullException(nameof(reverses), "Property is not nullable for class OwnerFundingDraft.");

            // Passing the Options keeps absent optional fields unset, so Write omits them rather
            // than writing null.
            return new OwnerFundingDraft(kind.Value!.Value!, amount.Value!, receivedOn.Value!.Value!, currency, fxRate, reference, reverses);
        }

        /// <summary>
        /// Serializes a <see cref="OwnerFundingDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ownerFundingDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OwnerFundingDraft ownerFundingDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ownerFundingDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OwnerFundingDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ownerFundingDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OwnerFundingDraft ownerFundingDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All string null checks run before any property is written, so a set-but-null
            // optional string fails without emitting part of the object.
            if (ownerFundingDraft.Amount == null)
                throw new ArgumentNullException(nameof(ownerFundingDraft.Amount), "Property is required for class OwnerFundingDraft.");

            if (ownerFundingDraft.FxRateOption.IsSet && ownerFundingDraft.FxRate == null)
                throw new ArgumentNullException(nameof(ownerFundingDraft.FxRate), "Property is required for class OwnerFundingDraft.");

            if (ownerFundingDraft.ReferenceOption.IsSet && ownerFundingDraft.Reference == null)
                throw new ArgumentNullException(nameof(ownerFundingDraft.Reference), "Property is required for class OwnerFundingDraft.");

            if (ownerFundingDraft.ReversesOption.IsSet && ownerFundingDraft.Reverses == null)
                throw new ArgumentNullException(nameof(ownerFundingDraft.Reverses), "Property is required for class OwnerFundingDraft.");

            // The enum is written as the string from CpFundingKindValueConverter.
            var kindRawValue = CpFundingKindValueConverter.ToJsonValue(ownerFundingDraft.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("amount", ownerFundingDraft.Amount);
            // Quoted hyphens and the invariant culture give a four-digit year, two-digit month and
            // two-digit day joined by hyphens, the same under any current culture.
            writer.WriteString("receivedOn", ownerFundingDraft.ReceivedOn.ToString(ReceivedOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Currency expects a value whenever its Option is set. It is not among the null checks
            // above, and Currency!.Value on a null would throw InvalidOperationException.
            if (ownerFundingDraft.CurrencyOption.IsSet)
            {
                var currencyRawValue = CpCurrencyValueConverter.ToJsonValue(ownerFundingDraft.Currency!.Value);
                writer.WriteString("currency", currencyRawValue);
            }

            // fxRate, reference and reverses are written only when set, and the checks above
            // guarantee they are non-null here, so no JSON null is produced for them.
            if (ownerFundingDraft.FxRateOption.IsSet)
                writer.WriteString("fxRate", ownerFundingDraft.FxRate);

            if (ownerFundingDraft.ReferenceOption.IsSet)
                writer.WriteString("reference", ownerFundingDraft.Reference);

            if (ownerFundingDraft.ReversesOption.IsSet)
                writer.WriteString("reverses", ownerFundingDraft.Reverses);
        }
    }
}
