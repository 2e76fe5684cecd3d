/*
 * Converts PaymentLedger to and from JSON. Read scans one object's top-level properties into
 * Options, then requires all seven to be present and all but nextDue to be non-null before calling
 * the constructor. Write wraps WriteProperties in braces; WriteProperties rejects null reference
 * properties, then writes all seven in a fixed order. Payments, certificates and totals go through
 * the serializer with the caller's options, so whatever converters those options hold for their
 * types apply. AsOfFormat and NextDueFormat are used only when writing.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// A Json converter for type <see cref="PaymentLedger"/>
    /// </summary>
    public class PaymentLedgerJsonConverter : JsonConverter<PaymentLedger>
    {
        /// <summary>
        /// Serializes a <see cref="DateTimeOffset"/> to JSON.
        /// </summary>
        /// <value>The serialized <see cref="string"/></value>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// Serializes a <see cref="DateOnly"/> to JSON.
        /// </summary>
        /// <value>The serialized <see cref="string"/></value>
        public string NextDueFormat { get; private set; } = "yyyy'-'MM'-'dd";


        /// <summary>
        /// Deserializes JSON to <see cref="PaymentLedger"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>The deserialized <see cref="PaymentLedger"/></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override PaymentLedger Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The ledger's closing token has this depth, and its own property names sit exactly
            // one deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A start other than an object or array throws JsonException. An array start reads to
            // its end without finding properties, so the projectId check then throws
            // ArgumentException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default unless its name is matched, and the presence checks
            // after the loop rely on that. A later duplicate name replaces an earlier value.
            Talrara.Generated.Client.Option<string> projectId = default;
            Talrara.Generated.Client.Option<System.DateTimeOffset?> asOf = default;
            Talrara.Generated.Client.Option<int?> termsDays = default;
            Talrara.Generated.Client.Option<List<Payment>?> payments = default;
            Talrara.Generated.Client.Option<List<IpcPaymentState>?> certificates = default;
            Talrara.Generated.Client.Option<PaymentTotals?> totals = default;
            Talrara.Generated.Client.Option<System.DateOnly?> nextDue = default;

            // Nested lists and objects of known properties are consumed whole by Deserialize
            // calls. An unknown property's nested value is walked token by token, and the depth
            // tests keep its names and closing brace from being taken as the ledger's.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projectId":
                            projectId = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "asOf":
                            // asOf is parsed by the serializer as a non-nullable DateTimeOffset,
                            // so the text it accepts depends on the options, not on AsOfFormat.
                            asOf = new Talrara.Generated.Client.Option<System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "termsDays":
                            // A JSON null becomes a set Option holding null, which the termsDays
                            // null check turns into ArgumentNullException. A number such as 1.5 or
                            // 3000000000 makes GetInt32 throw FormatException. No range is checked
                            // here; the 0 to 365 limit is in PaymentLedger's Validate.
                            termsDays = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "payments":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing bracket, so the loop's next Read reaches the following
                            // property.
                            payments = new Talrara.Generated.Client.Option<List<Payment>?>(System.Text.Json.JsonSerializer.Deserialize<List<Payment>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "certificates":
                            certificates = new Talrara.Generated.Client.Option<List<IpcPaymentState>?>(System.Text.Json.JsonSerializer.Deserialize<List<IpcPaymentState>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "totals":
                            totals = new Talrara.Generated.Client.Option<PaymentTotals?>(System.Text.Json.JsonSerializer.Deserialize<PaymentTotals?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "nextDue":
                            // Unlike asOf, nextDue is read as DateOnly?, so a JSON null is
                            // accepted and kept as a set Option with a null value.
                            nextDue = new Talrara.Generated.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every property must appear, nextDue included. Checks run in declaration order, so
            // only the first missing key is reported.
            if (!projectId.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(projectId));

            if (!asOf.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(asOf));

            if (!termsDays.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(termsDays));

            if (!payments.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(payments));

            if (!certificates.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(certificates));

            if (!totals.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(totals));

            // nextDue must be present but may be null: there is no null check for it below, so
            // "nextDue": null yields a ledger whose NextDue is null.
            if (!nextDue.IsSet)
                throw new System.ArgumentException("Property is required for class PaymentLedger.", nameof(nextDue));

            // Presence is already ensured, so these checks reject explicit nulls, each with
            // ArgumentNullException naming the property.
            if (projectId.IsSet && projectId.Value == null)
                throw new System.ArgumentNullException(nameof(projectId), "Property is not nullable for class PaymentLedger.");

            if (asOf.IsSet && asOf.Value == null)
                throw new System.ArgumentNullException(nameof(asOf), "Property is not nullable for class PaymentLedger.");

            if (termsDays.IsSet && termsDays.Value == null)
                throw new System.ArgumentNullException(nameof(termsDays), "Property is not nullable for class PaymentLedger.");

            if (payments.IsSet && payments.Value == null)
                throw new System.ArgumentNullException(nameof(payments), "Property is not nullable for class PaymentLedger.");

            if (certificates.IsSet && certificates.Value == null)
                throw new System.ArgumentNullException(nameof(certificates), "Property is not nullable for class PaymentLedger.");

            if (totals.IsSet && totals.Value == null)
                throw new System.ArgumentNullException(nameof(totals), "Property is not nullable for class PaymentLedger.");

            // The double unwrap turns the Option of a nullable struct into the plain value the
            // constructor takes; the checks above ensure none of these is null.
            return new PaymentLedger(projectId.Value!, asOf.Value!.Value!, termsDays.Value!.Value!, payments.Value!, certificates.Value!, totals.Value!, nextDue.Value);
        }

        /// <summary>
        /// Serializes a <see cref="PaymentLedger"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentLedger"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, PaymentLedger paymentLedger, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, paymentLedger, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="PaymentLedger"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentLedger"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, PaymentLedger paymentLedger, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The four reference properties are checked before any pair is written; AsOf and
            // TermsDays are structs and cannot be null.
            if (paymentLedger.ProjectId == null)
                throw new System.ArgumentNullException(nameof(paymentLedger.ProjectId), "Property is required for class PaymentLedger.");

            if (paymentLedger.Payments == null)
                throw new System.ArgumentNullException(nameof(paymentLedger.Payments), "Property is required for class PaymentLedger.");

            if (paymentLedger.Certificates == null)
                throw new System.ArgumentNullException(nameof(paymentLedger.Certificates), "Property is required for class PaymentLedger.");

            if (paymentLedger.Totals == null)
                throw new System.ArgumentNullException(nameof(paymentLedger.Totals), "Property is required for class PaymentLedger.");

            writer.WriteString("projectId", paymentLedger.ProjectId);
            // Writes seven fractional-second digits and the offset from the K specifier, with the
            // invariant culture so calendar and digits do not follow the thread's culture.
            writer.WriteString("asOf", paymentLedger.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));
            // No range check on write, so a value outside 0 to 365 is written unchanged.
            writer.WriteNumber("termsDays", paymentLedger.TermsDays);
            // The name is written first and the serializer then writes the value in place with the
            // same options; certificates and totals below work the same way.
            writer.WritePropertyName("payments");
            System.Text.Json.JsonSerializer.Serialize(writer, paymentLedger.Payments, jsonSerializerOptions);
            writer.WritePropertyName("certificates");
            System.Text.Json.JsonSerializer.Serialize(writer, paymentLedger.Certificates, jsonSerializerOptions);
            writer.WritePropertyName("totals");
            System.Text.Json.JsonSerializer.Serialize(writer, paymentLedger.Totals, jsonSerializerOptions);

            // nextDue is always emitted. A date uses NextDueFormat, and no date writes an explicit
            // null, which Read accepts because it only requires the key.
            if (paymentLedger.NextDue != null)
                writer.WriteString("nextDue", paymentLedger.NextDue.Value.ToString(NextDueFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("nextDue");
        }
    }
}
