/*
 * Converts CostLineDraft to and from JSON with System.Text.Json, keeping each property in a
 * Client.Option so that a property left out of the JSON stays unset instead of becoming null. Read
 * walks the tokens of one object (or array) up to its matching closing token and captures only the
 * names directly inside it. It then rejects any captured property whose value came back null and
 * hands all 28 options to the CostLineDraft constructor in a fixed order. Write opens an object
 * and calls WriteProperties, which first rejects set-but-null values for the string, list and gps
 * properties, then emits only the set properties. Dates use the two format properties on the way
 * out, while Read parses them through the serializer options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for type <see cref="CostLineDraft" />
    /// </summary>
    public class CostLineDraftJsonConverter : JsonConverter<CostLineDraft>
    {
        /// <summary>
        /// The format to use to serialize OccurredOn
        /// </summary>
        public string OccurredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize CapturedAt
        /// </summary>
        public string CapturedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a CostLineDraft from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostLineDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is the reference for both the end test and the property filter
            // below. The value's closing token sits at this same depth, and its own property names
            // sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an opening object or array is accepted. Any other token, such as a bare string
            // or number, throws a JsonException with no message before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Kept so the loop knows whether to stop on EndObject or EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every option starts unset (default), and IsSet turns true only when its property
            // name is met in the loop. This is how an absent property is told apart from one sent
            // as JSON null.
            Client.Option<string?> categoryId = default;
            // Declared nullable to fit the Option pattern, though the read below parses a
            // non-nullable DateOnly.
            Client.Option<DateOnly?> occurredOn = default;
            Client.Option<string?> description = default;
            Client.Option<string?> qty = default;
            Client.Option<string?> unit = default;
            Client.Option<string?> unitPrice = default;
            Client.Option<string?> clientOpId = default;
            Client.Option<string?> supplier = default;
            Client.Option<CpCurrency?> currency = default;
            Client.Option<string?> fxRate = default;
            Client.Option<CpPaymentMethod?> paymentMethod = default;
            Client.Option<CpLineKind?> kind = default;
            Client.Option<string?> creditOf = default;
            Client.Option<CpCreditReason?> creditReason = default;
            Client.Option<string?> correctsLineId = default;
            Client.Option<string?> wbsNodeId = default;
            Client.Option<string?> boqLineId = default;
            Client.Option<string?> itemCode = default;
            Client.Option<string?> cpVariationId = default;
            Client.Option<string?> dailyLogId = default;
            // The only list-valued property; the option holds the whole list as one value.
            Client.Option<List<string>?> receiptIds = default;
            Client.Option<string?> receiptNote = default;
            Client.Option<string?> note = default;
            Client.Option<DateTimeOffset?> capturedAt = default;
            // The only property read as a nested object; the option holds whatever CpGps the
            // serializer returns.
            Client.Option<CpGps?> gps = default;
            Client.Option<bool?> ownerDirectFee = default;
            Client.Option<string?> invoiceNo = default;
            Client.Option<string?> budgetId = default;

            // If the input runs out before a matching closing token, Read returns false and the
            // loop ends without an error, going on to the checks with whatever was captured.
            while (utf8JsonReader.Read())
            {
                // Depth equality matters here. A nested object such as the gps value also ends
                // with EndObject, but at a deeper level, so it does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                   break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are taken. With the draft object at depth
                // 0, its names are at depth 1. A name inside an unknown nested object is at depth
                // 2 and is passed over, so it cannot overwrite a top-level field of the same name.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The switch below matches exactly and is case-sensitive, so "CategoryId" or
                    // "category_id" reaches the default branch and is ignored.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, where every case below expects
                    // the reader to be positioned.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "categoryId":
                            // GetString returns null for a JSON null, so the option is set with a
                            // null value and rejected by the checks after the loop; the ! only
                            // quiets the compiler. A number or boolean value makes GetString throw
                            // InvalidOperationException. The other plain string properties below
                            // behave the same way.
                            categoryId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "occurredOn":
                            // Parsed through the serializer options as a non-nullable DateOnly, so
                            // a JSON null throws a JsonException here rather than reaching the
                            // null check after the loop. OccurredOnFormat is not used when
                            // reading.
                            occurredOn = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "description":
                            description = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitPrice":
                            unitPrice = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "clientOpId":
                            clientOpId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "supplier":
                            supplier = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "currency":
                            // Deserialized as a nullable enum through whatever converter the
                            // options supply for CpCurrency, so a JSON null yields a set option
                            // with a null value. The same holds for paymentMethod, kind and
                            // creditReason.
                            currency = new Client.Option<CpCurrency?>(JsonSerializer.Deserialize<CpCurrency?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fxRate":
                            fxRate = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paymentMethod":
                            paymentMethod = new Client.Option<CpPaymentMethod?>(JsonSerializer.Deserialize<CpPaymentMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Client.Option<CpLineKind?>(JsonSerializer.Deserialize<CpLineKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "creditOf":
                            creditOf = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "creditReason":
                            creditReason = new Client.Option<CpCreditReason?>(JsonSerializer.Deserialize<CpCreditReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "correctsLineId":
                            correctsLineId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "wbsNodeId":
                            wbsNodeId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "boqLineId":
                            boqLineId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "cpVariationId":
                            cpVariationId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "dailyLogId":
                            dailyLogId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "receiptIds":
                            // A JSON array of strings becomes the list. An empty array gives an
                            // empty list, which passes the checks, while null gives a null value
                            // that is rejected.
                            receiptIds = new Client.Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "receiptNote":
                            receiptNote = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "capturedAt":
                            // Follows the same path as occurredOn: the non-nullable type makes a
                            // JSON null throw here, and CapturedAtFormat plays no part in reading.
                            capturedAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "gps":
                            // The serializer consumes the whole nested value and leaves the reader
                            // on its last token, so the next loop step moves on to the following
                            // property.
                            gps = new Client.Option<CpGps?>(JsonSerializer.Deserialize<CpGps?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ownerDirectFee":
                            // Null is tested first because GetBoolean throws
                            // InvalidOperationException on anything but true or false, including
                            // null. Mapping null to null lets the check after the loop report it
                            // by property name.
                            ownerDirectFee = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "invoiceNo":
                            invoiceNo = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "budgetId":
                            budgetId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored without skipping their values. A scalar value
                        // is simply stepped over. For an object or array value, the loop walks
                        // through its tokens, and the depth tests keep them from being captured or
                        // from ending the loop.
                        default:
                            break;
                    }
                }
            }

            // From here each property is checked the same way: present with null throws
            // ArgumentNullException naming it, and absent passes. So {} builds a draft with every
            // option unset, while {"note": null} fails at the note check. Checks run in
            // declaration order, so when several values are null only the first is reported.
            if (categoryId.IsSet && categoryId.Value == null)
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class CostLineDraft.");

            if (occurredOn.IsSet && occurredOn.Value == null)
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CostLineDraft.");

            if (description.IsSet && description.Value == null)
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class CostLineDraft.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class CostLineDraft.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class CostLineDraft.");

            if (unitPrice.IsSet && unitPrice.Value == null)
                throw new ArgumentNullException(nameof(unitPrice), "Property is not nullable for class CostLineDraft.");

            if (clientOpId.IsSet && clientOpId.Value == null)
                throw new ArgumentNullException(nameof(clientOpId), "Property is not nullable for class CostLineDraft.");

            if (supplier.IsSet && supplier.Value == null)
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class CostLineDraft.");

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class CostLineDraft.");

            if (fxRate.IsSet && fxRate.Value == null)
                throw new ArgumentNullException(nameof(fxRate), "Property is not nullable for class CostLineDraft.");

            if (paymentMethod.IsSet && paymentMethod.Value == null)
                throw new ArgumentNullException(nameof(paymentMethod), "Property is not nullable for class CostLineDraft.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CostLineDraft.");

            if (creditOf.IsSet && creditOf.Value == null)
                throw new ArgumentNullException(nameof(creditOf), "Property is not nullable for class CostLineDraft.");

            if (creditReason.IsSet && creditReason.Value == null)
                throw new ArgumentNullException(nameof(creditReason), "Property is not nullable for class CostLineDraft.");

            if (correctsLineId.IsSet && correctsLineId.Value == null)
                throw new ArgumentNullException(nameof(correctsLineId), "Property is not nullable for class CostLineDraft.");

            if (wbsNodeId.IsSet && wbsNodeId.Value == null)
                throw new ArgumentNullException(nameof(wbsNodeId), "Property is not nullable for class CostLineDraft.");

            if (boqLineId.IsSet && boqLineId.Value == null)
                throw new ArgumentNullException(nameof(boqLineId), "Property is not nullable for class CostLineDraft.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class CostLineDraft.");

            if (cpVariationId.IsSet && cpVariationId.Value == null)
                throw new ArgumentNullException(nameof(cpVariationId), "Property is not nullable for class CostLineDraft.");

            if (dailyLogId.IsSet && dailyLogId.Value == null)
                throw new ArgumentNullException(nameof(dailyLogId), "Property is not nullable for class CostLineDraft.");

            if (receiptIds.IsSet && receiptIds.Value == null)
                throw new ArgumentNullException(nameof(receiptIds), "Property is not nullable for class CostLineDraft.");

            if (receiptNote.IsSet && receiptNote.Value == null)
                throw new ArgumentNullException(nameof(receiptNote), "Property is not nullable for class CostLineDraft.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class CostLineDraft.");

            if (capturedAt.IsSet && capturedAt.Value == null)
                throw new ArgumentNullException(nameof(capturedAt), "Property is not nullable for class CostLineDraft.");

            if (gps.IsSet && gps.Value == null)
                throw new ArgumentNullException(nameof(gps), "Property is not nullable for class CostLineDraft.");

            // Reached only when the read step mapped a JSON null to null; true and false both
            // pass.
            if (ownerDirectFee.IsSet && ownerDirectFee.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectFee), "Property is not nullable for class CostLineDraft.");

            if (invoiceNo.IsSet && invoiceNo.Value == null)
                throw new ArgumentNullException(nameof(invoiceNo), "Property is not nullable for class CostLineDraft.");

            if (budgetId.IsSet && budgetId.Value == null)
                throw new ArgumentNullException(nameof(budgetId), "Property is not nullable for class CostLineDraft.");
            
            // Arguments are positional. A new field needs its own option, switch case and check,
            // plus a slot here in the position the constructor expects.
            return new CostLineDraft(categoryId, occurredOn, description, qty, unit, unitPrice, clientOpId, supplier, currency, fxRate, paymentMethod, kind, creditOf, creditReason, correctsLineId, wbsNodeId, boqLineId, itemCode, cpVariationId, dailyLogId, receiptIds, receiptNote, note, capturedAt, gps, ownerDirectFee, invoiceNo, budgetId);
        }

        /// <summary>
        /// Serializes a <see cref="CostLineDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostLineDraft costLineDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the surrounding braces. WriteProperties writes only name/value pairs, so
            // a caller that already has an object open on the writer can append these properties
            // to it.
            writer.WriteStartObject();

            // The options are passed on so nested values such as receiptIds and gps use the same
            // converters as the outer call.
            WriteProperties(writer, costLineDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostLineDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostLineDraft costLineDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any property is written, so a failure leaves only the opening
            // brace from Write on the writer. The message says "required", but the rule is the
            // same as in Read: set and null throws, unset passes. OccurredOn, Currency,
            // PaymentMethod, Kind, CreditReason, CapturedAt and OwnerDirectFee have no check here.
            // Their writes below read .Value, which throws InvalidOperationException if one is set
            // to null.
            if (costLineDraft.CategoryIdOption.IsSet && costLineDraft.CategoryId == null)
                throw new ArgumentNullException(nameof(costLineDraft.CategoryId), "Property is required for class CostLineDraft.");

            if (costLineDraft.DescriptionOption.IsSet && costLineDraft.Description == null)
                throw new ArgumentNullException(nameof(costLineDraft.Description), "Property is required for class CostLineDraft.");

            if (costLineDraft.QtyOption.IsSet && costLineDraft.Qty == null)
                throw new ArgumentNullException(nameof(costLineDraft.Qty), "Property is required for class CostLineDraft.");

            if (costLineDraft.UnitOption.IsSet && costLineDraft.Unit == null)
                throw new ArgumentNullException(nameof(costLineDraft.Unit), "Property is required for class CostLineDraft.");

            if (costLineDraft.UnitPriceOption.IsSet && costLineDraft.UnitPrice == null)
                throw new ArgumentNullException(nameof(costLineDraft.UnitPrice), "Property is required for class CostLineDraft.");

            if (costLineDraft.ClientOpIdOption.IsSet && costLineDraft.ClientOpId == null)
                throw new ArgumentNullException(nameof(costLineDraft.ClientOpId), "Property is required for class CostLineDraft.");

            if (costLineDraft.SupplierOption.IsSet && costLineDraft.Supplier == null)
                throw new ArgumentNullException(nameof(costLineDraft.Supplier), "Property is required for class CostLineDraft.");

            if (costLineDraft.FxRateOption.IsSet && costLineDraft.FxRate == null)
                throw new ArgumentNullException(nameof(costLineDraft.FxRate), "Property is required for class CostLineDraft.");

            if (costLineDraft.CreditOfOption.IsSet && costLineDraft.CreditOf == null)
                throw new ArgumentNullException(nameof(costLineDraft.CreditOf), "Property is required for class CostLineDraft.");

            if (costLineDraft.CorrectsLineIdOption.IsSet && costLineDraft.CorrectsLineId == null)
                throw new ArgumentNullException(nameof(costLineDraft.CorrectsLineId), "Property is required for class CostLineDraft.");

            if (costLineDraft.WbsNodeIdOption.IsSet && costLineDraft.WbsNodeId == null)
                throw new ArgumentNullException(nameof(costLineDraft.WbsNodeId), "Property is required for class CostLineDraft.");

            if (costLineDraft.BoqLineIdOption.IsSet && costLineDraft.BoqLineId == null)
                throw new ArgumentNullException(nameof(costLineDraft.BoqLineId), "Property is required for class CostLineDraft.");

            if (costLineDraft.ItemCodeOption.IsSet && costLineDraft.ItemCode == null)
                throw new ArgumentNullException(nameof(costLineDraft.ItemCode), "Property is required for class CostLineDraft.");

            if (costLineDraft.CpVariationIdOption.IsSet && costLineDraft.CpVariationId == null)
                throw new ArgumentNullException(nameof(costLineDraft.CpVariationId), "Property is required for class CostLineDraft.");

            if (costLineDraft.DailyLogIdOption.IsSet && costLineDraft.DailyLogId == null)
                throw new ArgumentNullException(nameof(costLineDraft.DailyLogId), "Property is required for class CostLineDraft.");

            if (costLineDraft.ReceiptIdsOption.IsSet && costLineDraft.ReceiptIds == null)
                throw new ArgumentNullException(nameof(costLineDraft.ReceiptIds), "Property is required for class CostLineDraft.");

            if (costLineDraft.ReceiptNoteOption.IsSet && costLineDraft.ReceiptNote == null)
                throw new ArgumentNullException(nameof(costLineDraft.ReceiptNote), "Property is required for class CostLineDraft.");

            if (costLineDraft.NoteOption.IsSet && costLineDraft.Note == null)
                throw new ArgumentNullException(nameof(costLineDraft.Note), "Property is required for class CostLineDraft.");

            if (costLineDraft.GpsOption.IsSet && costLineDraft.Gps == null)
                throw new ArgumentNullException(nameof(costLineDraft.Gps), "Property is required for class CostLineDraft.");

            if (costLineDraft.InvoiceNoOption.IsSet && costLineDraft.InvoiceNo == null)
                throw new ArgumentNullException(nameof(costLineDraft.InvoiceNo), "Property is required for class CostLineDraft.");

            if (costLineDraft.BudgetIdOption.IsSet && costLineDraft.BudgetId == null)
                throw new ArgumentNullException(nameof(costLineDraft.BudgetId), "Property is required for class CostLineDraft.");

            // Properties are written in a fixed order that follows the declarations. Read accepts
            // them in any order, so this order only affects the text produced. An unset property
            // is left out entirely rather than written as null.
            if (costLineDraft.CategoryIdOption.IsSet)
                writer.WriteString("categoryId", costLineDraft.CategoryId);

            // Formatted with OccurredOnFormat under the invariant culture. The quoted dashes are
            // literal, so the output is a four-digit year, two-digit month and two-digit day
            // joined by dashes, whatever the current culture.
            if (costLineDraft.OccurredOnOption.IsSet)
                writer.WriteString("occurredOn", costLineDraft.OccurredOnOption.Value!.Value.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (costLineDraft.DescriptionOption.IsSet)
                writer.WriteString("description", costLineDraft.Description);

            if (costLineDraft.QtyOption.IsSet)
                writer.WriteString("qty", costLineDraft.Qty);

            if (costLineDraft.UnitOption.IsSet)
                writer.WriteString("unit", costLineDraft.Unit);

            if (costLineDraft.UnitPriceOption.IsSet)
                writer.WriteString("unitPrice", costLineDraft.UnitPrice);

            if (costLineDraft.ClientOpIdOption.IsSet)
                writer.WriteString("clientOpId", costLineDraft.ClientOpId);

            if (costLineDraft.SupplierOption.IsSet)
                writer.WriteString("supplier", costLineDraft.Supplier);

            if (costLineDraft.CurrencyOption.IsSet)
            {
                // The enum goes through CpCurrencyValueConverter rather than the serializer
                // options, so its written text does not depend on the options, while Read uses the
                // options' converter. The two must produce and accept the same strings for a value
                // to round-trip.
                var currencyRawValue = CpCurrencyValueConverter.ToJsonValue(costLineDraft.Currency!.Value);
                writer.WriteString("currency", currencyRawValue);
            }

            if (costLineDraft.FxRateOption.IsSet)
                writer.WriteString("fxRate", costLineDraft.FxRate);

            if (costLineDraft.PaymentMethodOption.IsSet)
            {
                // Same pattern as currency, with CpPaymentMethodValueConverter supplying the
                // written string.
                var paymentMethodRawValue = CpPaymentMethodValueConverter.ToJsonValue(costLineDraft.PaymentMethod!.Value);
                writer.WriteString("paymentMethod", paymentMethodRawValue);
            }

            if (costLineDraft.KindOption.IsSet)
            {
                // Same pattern, with CpLineKindValueConverter supplying the written string.
                var kindRawValue = CpLineKindValueConverter.ToJsonValue(costLineDraft.Kind!.Value);
                writer.WriteString("kind", kindRawValue);
            }

            if (costLineDraft.CreditOfOption.IsSet)
                writer.WriteString("creditOf", costLineDraft.CreditOf);

            if (costLineDraft.CreditReasonOption.IsSet)
            {
                // Same pattern, with CpCreditReasonValueConverter supplying the written string.
                var creditReasonRawValue = CpCreditReasonValueConverter.ToJsonValue(costLineDraft.CreditReason!.Value);
                writer.WriteString("creditReason", creditReasonRawValue);
            }

            if (costLineDraft.CorrectsLineIdOption.IsSet)
                writer.WriteString("correctsLineId", costLineDraft.CorrectsLineId);

            if (costLineDraft.WbsNodeIdOption.IsSet)
                writer.WriteString("wbsNodeId", costLineDraft.WbsNodeId);

            if (costLineDraft.BoqLineIdOption.IsSet)
                writer.WriteString("boqLineId", costLineDraft.BoqLineId);

            if (costLineDraft.ItemCodeOption.IsSet)
                writer.WriteString("itemCode", costLineDraft.ItemCode);

            if (costLineDraft.CpVariationIdOption.IsSet)
                writer.WriteString("cpVariationId", costLineDraft.CpVariationId);

            if (costLineDraft.DailyLogIdOption.IsSet)
                writer.WriteString("dailyLogId", costLineDraft.DailyLogId);

            if (costLineDraft.ReceiptIdsOption.IsSet)
            {
                // The name is written first, then the list is serialized through the options as a
                // JSON array. An empty list gives [].
                writer.WritePropertyName("receiptIds");
                JsonSerializer.Serialize(writer, costLineDraft.ReceiptIds, jsonSerializerOptions);
            }
            if (costLineDraft.ReceiptNoteOption.IsSet)
                writer.WriteString("receiptNote", costLineDraft.ReceiptNote);

            if (costLineDraft.NoteOption.IsSet)
                writer.WriteString("note", costLineDraft.Note);

            // CapturedAtFormat writes seven fractional-second digits and, through K, the offset as
            // +hh:mm or -hh:mm. A zero offset comes out as +00:00, not Z. The invariant culture
            // keeps the separators fixed.
            if (costLineDraft.CapturedAtOption.IsSet)
                writer.WriteString("capturedAt", costLineDraft.CapturedAtOption.Value!.Value.ToString(CapturedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (costLineDraft.GpsOption.IsSet)
            {
                // Serialized through the options, so the shape of this nested object comes from
                // whatever converter the options hold for CpGps.
                writer.WritePropertyName("gps");
                JsonSerializer.Serialize(writer, costLineDraft.Gps, jsonSerializerOptions);
            }
            if (costLineDraft.OwnerDirectFeeOption.IsSet)
                writer.WriteBoolean("ownerDirectFee", costLineDraft.OwnerDirectFeeOption.Value!.Value);

            if (costLineDraft.InvoiceNoOption.IsSet)
                writer.WriteString("invoiceNo", costLineDraft.InvoiceNo);

            // This is the last property written. The closing brace is left to the caller, which is
            // Write in the normal path.
            if (costLineDraft.BudgetIdOption.IsSet)
                writer.WriteString("budgetId", costLineDraft.BudgetId);
        }
    }
}
