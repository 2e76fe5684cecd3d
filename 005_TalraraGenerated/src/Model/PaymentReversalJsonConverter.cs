/*
 * Converts PaymentReversal to and from JSON. Read captures paidOn, reference and note from one
 * object's top-level properties. None is required, but each that appears must not be null, and the
 * three Options reach the constructor so presence is kept. WriteProperties rejects a set reference
 * or note holding null, then writes each property only when its Option is set, so an empty
 * reversal serializes as {}.
 */
using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// A Json converter for type <see cref="PaymentReversal"/>
    /// </summary>
    public class PaymentReversalJsonConverter : JsonConverter<PaymentReversal>
    {
        /// <summary>
        /// Serializes a <see cref="DateOnly"/> to JSON.
        /// </summary>
        /// <value>The serialized <see cref="string"/></value>
        public string PaidOnFormat { get; private set; } = "yyyy'-'MM'-'dd";


        /// <summary>
        /// Deserializes JSON to <see cref="PaymentReversal"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>The deserialized <see cref="PaymentReversal"/></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override PaymentReversal Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop ends on the closing token at this depth and takes only property names one
            // level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check and reads to its matching end without capturing
            // anything, giving a reversal with all three properties unset.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All three stay unset unless their name appears, so {} yields a reversal with nothing
            // set; nothing here is required.
            Talrara.Generated.Client.Option<System.DateOnly?> paidOn = default;
            Talrara.Generated.Client.Option<string?> reference = default;
            Talrara.Generated.Client.Option<string?> note = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Unknown names fall to the default case and their values are skipped token by
                // token; names nested inside them fail this depth test.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "paidOn":
                            // Parsed by the serializer with the caller's options as a DateOnly, so
                            // the accepted text is set by those options, not by PaidOnFormat.
                            paidOn = new Talrara.Generated.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reference":
                            // A JSON null gives a set Option holding null, which the reference
                            // check below rejects. A non-string value makes GetString throw
                            // InvalidOperationException.
                            reference = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only explicit nulls are rejected; an absent property stays unset and passes.
            if (paidOn.IsSet && paidOn.Value == null)
                throw new System.ArgumentNullException(nameof(paidOn), "Property is not nullable for class PaymentReversal.");

            if (reference.IsSet && reference.Value == null)
                throw new System.ArgumentNullException(nameof(reference), "Property is not nullable for class PaymentReversal.");

            if (note.IsSet && note.Value == null)
                throw new System.ArgumentNullException(nameof(note), "Property is not nullable for class PaymentReversal.");

            // Options are passed through unchanged so Write can later omit exactly the properties
            // that were absent.
            return new PaymentReversal(paidOn, reference, note);
        }

        /// <summary>
        /// Serializes a <see cref="PaymentReversal"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentReversal"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, PaymentReversal paymentReversal, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name-value pairs, so the braces come from here.
            writer.WriteStartObject();

            WriteProperties(writer, paymentReversal, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="PaymentReversal"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentReversal"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, PaymentReversal paymentReversal, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before any pair is written, so a failure leaves only the opening
            // brace.
            if (paymentReversal.ReferenceOption.IsSet && paymentReversal.Reference == null)
                throw new System.ArgumentNullException(nameof(paymentReversal.Reference), "Property is required for class PaymentReversal.");

            if (paymentReversal.NoteOption.IsSet && paymentReversal.Note == null)
                throw new System.ArgumentNullException(nameof(paymentReversal.Note), "Property is required for class PaymentReversal.");

            // Unset properties are left out rather than written as null. paidOn uses PaidOnFormat
            // with the invariant culture, giving year, month and day joined by hyphens.
            if (paymentReversal.PaidOnOption.IsSet)
                writer.WriteString("paidOn", paymentReversal.PaidOnOption.Value!.Value.ToString(PaidOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (paymentReversal.ReferenceOption.IsSet)
                writer.WriteString("reference", paymentReversal.Reference);

            // The check above ensures a set note is non-null, so it is always written as a string.
            if (paymentReversal.NoteOption.IsSet)
                writer.WriteString("note", paymentReversal.Note);
        }
    }
}
