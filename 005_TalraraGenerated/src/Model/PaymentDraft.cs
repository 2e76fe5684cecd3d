/*
 * Converts PaymentDraft to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and stores each known property in an Option, so an absent property stays distinct from an
 * explicit null. It then requires amount to be present, rejects nulls in amount, paidOn and
 * reference, and builds the draft. Write opens an object and hands off to WriteProperties.
 * WriteProperties checks amount and reference first, always writes amount, and writes each other
 * property only when its Option is set.
 */
using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// A Json converter for type <see cref="PaymentDraft"/>
    /// </summary>
    public class PaymentDraftJsonConverter : JsonConverter<PaymentDraft>
    {
        /// <summary>
        /// Serializes a <see cref="DateOnly"/> to JSON.
        /// </summary>
        /// <value>The serialized <see cref="string"/></value>
        public string PaidOnFormat { get; private set; } = "yyyy'-'MM'-'dd";


        /// <summary>
        /// Deserializes JSON to <see cref="PaymentDraft"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>The deserialized <see cref="PaymentDraft"/></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override PaymentDraft Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth marks this draft's level. The draft's closing token has
            // the same depth, and its own property names sit one deeper: for a root object that is
            // depth 0 and depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; a bare string or number throws
            // JsonException before any token is consumed.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<string> amount = default;
            Talrara.Generated.Client.Option<System.DateOnly?> paidOn = default;
            Talrara.Generated.Client.Option<string> reference = default;
            Talrara.Generated.Client.Option<string?> note = default;
            Talrara.Generated.Client.Option<string?> reverses = default;

            // Each pass advances one token. A Deserialize call inside the switch moves past a
            // whole value instead, so the next pass resumes after it.
            while (utf8JsonReader.Read())
            {
                // Stops on the closing brace whose depth equals the opening one; closing braces of
                // nested objects are deeper and do not end the loop.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but an array holds no property names one level down.
                // Nothing is captured, and the amount presence check then throws
                // ArgumentException.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside an unknown property's nested object are deeper than one level, so
                // they fail this test and are ignored.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "amount":
                            // GetString returns null for a JSON null; that becomes a set Option
                            // holding null, which the checks below reject. A number token makes
                            // GetString throw InvalidOperationException. A repeated name
                            // overwrites the earlier value.
                            amount = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "paidOn":
                            // The date is parsed by the serializer with the caller's options as a
                            // DateOnly and then wrapped as nullable.
                            paidOn = new Talrara.Generated.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reference":
                            reference = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            // Unlike amount and reference, a null note or reverses is not rejected
                            // below, and WriteProperties writes it back as JSON null.
                            note = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "reverses":
                            reverses = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing and null fail differently: no amount key gives ArgumentException here, while
            // "amount": null passes this check and fails with ArgumentNullException below.
            if (!amount.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentDraft.", nameof(amount));

            if (amount.IsSet && amount.Value == null)
                throw new System.ArgumentNullException(nameof(amount), "Property is not nullable for class PaymentDraft.");

            if (paidOn.IsSet && paidOn.Value == null)
                throw new System.ArgumentNullException(nameof(paidOn), "Property is not nullable for class PaymentDraft.");

            if (reference.IsSet && reference.Value == null)
                throw new System.ArgumentNullException(nameof(reference), "Property is not nullable for class PaymentDraft.");

            // amount is unwrapped to a plain string, while the optional properties are passed as
            // Options so the draft keeps whether each was present.
            return new PaymentDraft(amount.Value!, paidOn, reference, note, reverses);
        }

        /// <summary>
        /// Serializes a <see cref="PaymentDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, PaymentDraft paymentDraft, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name-value pairs, so the braces are written here.
            writer.WriteStartObject();

            WriteProperties(writer, paymentDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="PaymentDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, PaymentDraft paymentDraft, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before any pair is written, so a failure leaves only the opening
            // brace from Write.
            if (paymentDraft.Amount == null)
                throw new System.ArgumentNullException(nameof(paymentDraft.Amount), "Property is required for class PaymentDraft.");

            if (paymentDraft.ReferenceOption.IsSet && paymentDraft.Reference == null)
                throw new System.ArgumentNullException(nameof(paymentDraft.Reference), "Property is required for class PaymentDraft.");

            writer.WriteString("amount", paymentDraft.Amount);

            // Uses PaidOnFormat with the invariant culture: a four-digit year, two-digit month and
            // two-digit day joined by hyphens, whatever the thread's culture.
            if (paymentDraft.PaidOnOption.IsSet)
                writer.WriteString("paidOn", paymentDraft.PaidOnOption.Value!.Value.ToString(PaidOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (paymentDraft.ReferenceOption.IsSet)
                writer.WriteString("reference", paymentDraft.Reference);

            // Three cases are kept apart. An unset note is left out, a set null note becomes
            // "note": null, and set text is written as a string.
            if (paymentDraft.NoteOption.IsSet)
                if (paymentDraft.NoteOption.Value != null)
                    writer.WriteString("note", paymentDraft.Note);
                else
                    writer.WriteNull("note");
            // reverses follows the same three-way rule as note.
            if (paymentDraft.ReversesOption.IsSet)
                if (paymentDraft.ReversesOption.Value != null)
                    writer.WriteString("reverses", paymentDraft.Reverses);
                else
                    writer.WriteNull("reverses");
        }
    }
}
