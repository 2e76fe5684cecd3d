/*
 * Maps a JSON object to a SupplierQuote and back, requiring all seven fields when reading. Read
 * scans tokens one level below its starting token and collects each known field into an Option, so
 * absence and null can be told apart. It throws ArgumentException for a missing field and
 * ArgumentNullException for a null one, then builds the quote. Write wraps WriteProperties in an
 * object; WriteProperties rejects null strings and writes the date with ValidUntilFormat and the
 * scope as a string. Read does not apply the digit-only Rate pattern that SupplierQuote's Validate
 * checks, so a rate such as "12.5" is accepted here.
 */
#pragma warning disable CS8618
#pragma warning disable CS8601
#pragma warning disable CS8602
#pragma warning disable CS8603

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JsonConverter for the <see cref="SupplierQuote" /> type.
    /// </summary>
    public class SupplierQuoteJsonConverter : JsonConverter<SupplierQuote>
    {
        /// <summary>
        /// Gets the date format string for the <see cref="SupplierQuote.ValidUntil"/> datetime property.
        /// </summary>
        /// <remarks>
        /// Defaults to <c>"yyyy'-'MM'-'dd"</c>
        /// </remarks>
        /// <value>
        /// The date format string for the <see cref="DateOnly"/> datetime property.
        /// </value>
        public string ValidUntilFormat { get; private set; } = "yyyy'-'MM'-'dd";
    
        /// <summary>
        /// Deserializes json to <see cref="SupplierQuote"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SupplierQuote Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Anchors the end tests and the property filter; a quote nested inside another object
            // starts deeper than 0, and every comparison stays relative to this value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also let through, in which case the loop ends at its matching
            // EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option wrappers whose default means never seen; the nullable inner types let a JSON
            // null be held and rejected separately below.
            Option<string?> supplier = default;
            Option<string?> rate = default;
            Option<QuoteScope?> scope = default;
            Option<DateOnly?> validUntil = default;
            Option<string?> terms = default;
            Option<double?> markupPct = default;
            Option<bool?> expired = default;

            while (utf8JsonReader.Read())
            {
                // Ends at this quote's own EndObject; a nested object's closing brace is deeper
                // and does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For a quote at depth 0 its names are at depth 1; names inside any nested value
                // are at 2 or deeper and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token so the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "supplier":
                            supplier = utf8JsonReader.GetString()!;
                            break;
                        case "rate":
                            rate = utf8JsonReader.GetString()!;
                            break;
                        case "scope":
                            // Deserializing to nullable QuoteScope lets a JSON null through as
                            // null, which the scope null check then rejects with
                            // ArgumentNullException.
                            scope = JsonSerializer.Deserialize<QuoteScope?>(ref utf8JsonReader, jsonSerializerOptions);
                            break;
                        case "validUntil":
                            // Non-nullable DateOnly goes through the serializer and its options,
                            // so a JSON null throws JsonException here rather than at the null
                            // check.
                            validUntil = JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions);
                            break;
                        case "terms":
                            terms = utf8JsonReader.GetString()!;
                            break;
                        case "markupPct":
                            // GetDouble reads only a JSON number token; a quoted number such as
                            // "1.5" throws InvalidOperationException.
                            markupPct = utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble();
                            break;
                        case "expired":
                            expired = utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean();
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for every field before any nullability, so the first missing
            // field in this order is the one reported.
            if (!supplier.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(supplier));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(rate));

            if (!scope.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(scope));

            if (!validUntil.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(validUntil));

            if (!terms.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(terms));

            if (!markupPct.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(markupPct));

            if (!expired.IsSet)
                throw new ArgumentException("Property is required for class SupplierQuote.", nameof(expired));

            if (supplier.IsSet && supplier.Value == null)
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class SupplierQuote.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class SupplierQuote.");

            if (scope.IsSet && scope.Value == null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class SupplierQuote.");

            if (validUntil.IsSet && validUntil.Value == null)
                throw new ArgumentNullException(nameof(validUntil), "Property is not nullable for class SupplierQuote.");

            if (terms.IsSet && terms.Value == null)
                throw new ArgumentNullException(nameof(terms), "Property is not nullable for class SupplierQuote.");

            if (markupPct.IsSet && markupPct.Value == null)
                throw new ArgumentNullException(nameof(markupPct), "Property is not nullable for class SupplierQuote.");

            if (expired.IsSet && expired.Value == null)
                throw new ArgumentNullException(nameof(expired), "Property is not nullable for class SupplierQuote.");

            // The checks above guarantee each Value is non-null; for the struct fields the second
            // .Value unwraps the nullable to the plain type.
            return new SupplierQuote(supplier.Value!, rate.Value!, scope.Value!.Value!, validUntil.Value!.Value!, terms.Value!, markupPct.Value!.Value!, expired.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SupplierQuote"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supplierQuote"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SupplierQuote supplierQuote, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the braces; WriteProperties writes only name-value pairs into whatever
            // object is open.
            writer.WriteStartObject();

            WriteProperties(writer, supplierQuote, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SupplierQuote"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supplierQuote"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SupplierQuote supplierQuote, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the three string fields can be null; the rest are value types and always have
            // something to write.
            if (supplierQuote.Supplier == null)
                throw new ArgumentNullException(nameof(supplierQuote.Supplier), "Property is required for class SupplierQuote.");

            if (supplierQuote.Rate == null)
                throw new ArgumentNullException(nameof(supplierQuote.Rate), "Property is required for class SupplierQuote.");

            if (supplierQuote.Terms == null)
                throw new ArgumentNullException(nameof(supplierQuote.Terms), "Property is required for class SupplierQuote.");

            writer.WriteString("supplier", supplierQuote.Supplier);
            writer.WriteString("rate", supplierQuote.Rate);
            // Scope goes out as the string returned by QuoteScopeValueConverter, not as a number.
            var scopeRawValue = QuoteScopeValueConverter.ToJsonValue(supplierQuote.Scope);
            writer.WriteString("scope", scopeRawValue);
            // ValidUntilFormat has a private setter and nothing here changes it, so dates go out
            // as a four-digit year and two-digit month and day joined by hyphens, formatted in the
            // invariant culture.
            writer.WriteString("validUntil", supplierQuote.ValidUntil.ToString(ValidUntilFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("terms", supplierQuote.Terms);
            // Utf8JsonWriter rejects NaN and infinities with ArgumentException, so such a
            // MarkupPct fails serialization partway through the object.
            writer.WriteNumber("markupPct", supplierQuote.MarkupPct);
            writer.WriteBoolean("expired", supplierQuote.Expired);
        }
    }
}
