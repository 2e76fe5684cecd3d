/*
 * Converts CostLine objects to and from JSON for System.Text.Json, reading the token stream by
 * hand and writing each property explicitly. Read collects each recognised property into an Option
 * local, which lets it tell a missing property from one sent as null. It then checks presence and
 * nullability before passing the values to the CostLine constructor. Write opens an object and
 * hands over to WriteProperties, which throws on missing required references before writing
 * anything, always emits required properties, and emits optional ones only when their Option is
 * set. The six format properties are used only when writing dates and timestamps; Read parses
 * those through the converters in the serializer options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="CostLine" />
    /// </summary>
    public class CostLineJsonConverter : JsonConverter<CostLine>
    {
        /// <summary>Gets the format used when (de)serializing the OccurredOn.</summary>
        public string OccurredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";
        /// <summary>Gets the format used when (de)serializing the EnteredAt.</summary>
        public string EnteredAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>Gets the format used when (de)serializing the CapturedAt.</summary>
        public string CapturedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>Gets the format used when (de)serializing the ApprovedAt.</summary>
        public string ApprovedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>Gets the format used when (de)serializing the ArchivedAt.</summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>Gets the format used when (de)serializing the WaitingSince.</summary>
        public string WaitingSinceFormat { get; private set; } = "yyyy'-'MM'-'dd";
        /// <summary>
        /// Deserializes json to <see cref="CostLine" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        /// <returns></returns>
        public override CostLine Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop below compares each token's depth against it,
            // both to find the closing token that belongs to this value and to accept only
            // property names that sit directly inside it. Without it, a nested object inside an
            // unrecognised property could end the loop early or have its names matched as CostLine
            // properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be called with the reader already on the opening token; a number, string
            // or boolean at this point fails at once with JsonException, before anything is
            // consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so that a value opened as an array ends only at its own EndArray. Array
            // elements are values, not property names, so with an array start no name ever passes
            // the depth test below; nothing is collected, and the first presence check, for id,
            // throws ArgumentException.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each property gets an Option local that stays at its default until its name is read,
            // when it is replaced by a constructed Option even if the value is null. The checks
            // after the loop rely on that difference, so an absent property and an explicit null
            // fail in different ways: ArgumentException versus ArgumentNullException.
            Option<string?> id = default;
            Option<string?> projectId = default;
            // Integer and boolean locals hold nullable values so that a JSON null can be recorded
            // and reported by the nullability checks instead of failing inside GetInt32 or
            // GetBoolean.
            Option<int?> no = default;
            Option<string?> categoryId = default;
            Option<string?> categoryCode = default;
            Option<string?> categoryLabel = default;
            Option<bool?> inFeeBase = default;
            Option<bool?> payable = default;
            Option<DateOnly?> occurredOn = default;
            Option<string?> supplier = default;
            Option<string?> description = default;
            Option<string?> qty = default;
            Option<string?> unit = default;
            // Enum-typed locals such as currency, paymentMethod, kind, status and creditReason are
            // filled through the serializer, so their accepted spellings come from the converters
            // in the options.
            Option<CpCurrency?> currency = default;
            Option<string?> fxRate = default;
            Option<CpPaymentMethod?> paymentMethod = default;
            Option<CpLineKind?> kind = default;
            Option<string?> note = default;
            Option<string?> enteredBy = default;
            Option<string?> enteredById = default;
            Option<DateTimeOffset?> enteredAt = default;
            Option<CpLineStatus?> status = default;
            Option<bool?> struck = default;
            Option<bool?> openQuestion = default;
            Option<List<CostLineReceipt>?> receipts = default;
            Option<List<CostLineFlag>?> flags = default;
            Option<CpAllowed?> allowed = default;
            Option<string?> wbsNodeId = default;
            Option<string?> wbsLabel = default;
            Option<string?> boqLineId = default;
            Option<string?> itemCode = default;
            Option<string?> cpVariationId = default;
            Option<string?> pieceworkId = default;
            Option<string?> dailyLogId = default;
            Option<string?> unitPrice = default;
            Option<string?> amount = default;
            Option<string?> iqdExact = default;
            Option<string?> iqd = default;
            Option<string?> creditOf = default;
            Option<string?> correctsLineId = default;
            Option<string?> supersedesId = default;
            Option<CpCreditReason?> creditReason = default;
            Option<DateTimeOffset?> capturedAt = default;
            Option<CpGps?> gps = default;
            Option<string?> statementId = default;
            Option<int?> statementNo = default;
            Option<DateTimeOffset?> approvedAt = default;
            Option<DateTimeOffset?> archivedAt = default;
            Option<string?> archivedReason = default;
            // The locals from ownerDirectFee on are optional: no presence check covers them, and
            // they reach the constructor still wrapped in Option, so the constructor learns
            // whether each one was sent.
            Option<bool?> ownerDirectFee = default;
            Option<string?> invoiceNo = default;
            Option<string?> budgetId = default;
            Option<string?> budgetLabel = default;
            Option<bool?> nonReimbursable = default;
            Option<int?> draftStatementNo = default;
            Option<DateOnly?> waitingSince = default;
            Option<int?> waitingDays = default;
            Option<bool?> imported = default;

            // Each pass advances one token. A token that is neither a closing token at the start
            // depth nor a property name one level down, such as the value of an unrecognised
            // property or anything inside it, passes through without effect. Values read by
            // JsonSerializer.Deserialize are consumed inside the switch and never seen by this
            // loop.
            while (utf8JsonReader.Read())
            {
                // Stop at the EndObject that closes this object. The depth test keeps the
                // EndObject of an object nested in an unrecognised property from ending the loop
                // early; the reader is left on the closing token.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The same rule for an array start: only the EndArray at the starting depth ends
                // the loop.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start token belong to this object.
                // Example: with the opening brace at depth 0, a top-level name has CurrentDepth 1
                // and is handled, while the inner name in {"x":{"id":"a"}} has depth 2 and is
                // passed over, so it does not overwrite id.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // Names are matched by exact, case-sensitive comparison in the switch below,
                    // so a name such as "Id" or "project_id" is treated as unknown regardless of
                    // any naming or case settings in jsonSerializerOptions.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token; every case below reads from this position. Cases
                    // that call JsonSerializer.Deserialize consume the whole value, nested objects
                    // and arrays included, and leave the reader on its last token, so the next
                    // pass of the loop resumes after it.
                    utf8JsonReader.Read();

                    // A property that appears twice is assigned twice, and the later value wins;
                    // earlier values are discarded silently.
                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null token, and the null-forgiving
                            // operator only silences the compiler. A null id therefore becomes a
                            // set Option holding null and is rejected later by the nullability
                            // checks. A number, boolean, object or array token here makes
                            // GetString throw InvalidOperationException.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "no":
                            // A JSON null is mapped to a null int? explicitly because GetInt32
                            // cannot read it. Any other token goes to GetInt32, which throws
                            // FormatException for a number with a fraction or outside the Int32
                            // range, such as 1.5 or 3000000000. It throws
                            // InvalidOperationException for a string such as "7".
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "categoryId":
                            categoryId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "categoryCode":
                            categoryCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "categoryLabel":
                            categoryLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "inFeeBase":
                            // Booleans use the same null mapping; GetBoolean accepts only the true
                            // and false tokens, so a quoted "true" throws
                            // InvalidOperationException.
                            inFeeBase = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "payable":
                            payable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "occurredOn":
                            // Dates are parsed by the serializer with the caller's options rather
                            // than with OccurredOnFormat, so the accepted text is whatever the
                            // DateOnly converter resolved from those options accepts. The target
                            // is non-nullable DateOnly, so a JSON null is refused by the
                            // serializer with JsonException.
                            occurredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "supplier":
                            supplier = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "description":
                            description = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            // qty, fxRate, unitPrice, amount, iqdExact and iqd are carried as JSON
                            // strings and stored as text. This converter never parses them into
                            // numbers, so a bare JSON number in any of them fails in GetString.
                            qty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "currency":
                            // Enums are read into nullable targets, so a JSON null gives a set
                            // Option holding null, which the nullability check for currency then
                            // rejects. An unknown enum string is handled or refused by the
                            // converter the options resolve for CpCurrency.
                            currency = new Option<CpCurrency?>(JsonSerializer.Deserialize<CpCurrency?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fxRate":
                            fxRate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paymentMethod":
                            paymentMethod = new Option<CpPaymentMethod?>(JsonSerializer.Deserialize<CpPaymentMethod?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Option<CpLineKind?>(JsonSerializer.Deserialize<CpLineKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "note":
                            note = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "enteredBy":
                            enteredBy = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "enteredById":
                            enteredById = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "enteredAt":
                            // Unlike capturedAt, approvedAt and archivedAt, which are read as
                            // DateTimeOffset?, enteredAt is read as non-nullable DateTimeOffset,
                            // so an explicit null is refused by the serializer with JsonException.
                            enteredAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<CpLineStatus?>(JsonSerializer.Deserialize<CpLineStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "struck":
                            struck = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "openQuestion":
                            openQuestion = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "receipts":
                            // The serializer builds the list and applies the options' converter
                            // for CostLineReceipt to each element. An empty array gives an empty
                            // list, which passes every check; null is stored and later rejected as
                            // not nullable.
                            receipts = new Option<List<CostLineReceipt>?>(JsonSerializer.Deserialize<List<CostLineReceipt>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "flags":
                            flags = new Option<List<CostLineFlag>?>(JsonSerializer.Deserialize<List<CostLineFlag>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            allowed = new Option<CpAllowed?>(JsonSerializer.Deserialize<CpAllowed?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "wbsNodeId":
                            // The link identifiers from wbsNodeId through archivedReason must be
                            // present in the input but may be null; a null is kept and passed to
                            // the constructor unchanged.
                            wbsNodeId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "wbsLabel":
                            wbsLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "boqLineId":
                            boqLineId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "cpVariationId":
                            cpVariationId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "pieceworkId":
                            pieceworkId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "dailyLogId":
                            dailyLogId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitPrice":
                            unitPrice = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            amount = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "iqdExact":
                            iqdExact = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "iqd":
                            iqd = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "creditOf":
                            creditOf = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "correctsLineId":
                            correctsLineId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "supersedesId":
                            supersedesId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "creditReason":
                            creditReason = new Option<CpCreditReason?>(JsonSerializer.Deserialize<CpCreditReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "capturedAt":
                            // Nullable target, so an explicit null is accepted and the timestamp
                            // reaches the constructor as null.
                            capturedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "gps":
                            // The whole gps object is read by the serializer; a JSON null is
                            // allowed for this property and is passed on as null.
                            gps = new Option<CpGps?>(JsonSerializer.Deserialize<CpGps?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "statementId":
                            statementId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "statementNo":
                            statementNo = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "approvedAt":
                            approvedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedAt":
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archivedReason":
                            archivedReason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ownerDirectFee":
                            // Optional flags such as ownerDirectFee may be left out entirely, but
                            // when sent they must not be null: a null token is recorded here and
                            // rejected by the nullability check.
                            ownerDirectFee = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "invoiceNo":
                            invoiceNo = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "budgetId":
                            budgetId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "budgetLabel":
                            budgetLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nonReimbursable":
                            nonReimbursable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "draftStatementNo":
                            draftStatementNo = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "waitingSince":
                            // Parsed like occurredOn, ignoring WaitingSinceFormat and refusing a
                            // JSON null.
                            waitingSince = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "waitingDays":
                            waitingDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "imported":
                            imported = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            // Unrecognised names are ignored without error. Only the name and the
                            // first value token are passed over here. If that value is an object
                            // or array, the loop walks its inner tokens on later passes, and the
                            // depth tests keep them from being matched or from ending the loop.
                            break;
                    }
                }
            }
            // Presence checks run first, in the order the properties are declared, so the message
            // names the first missing property. They cover every property from id through
            // archivedReason. They throw ArgumentException, not JsonException, so callers reading
            // this type must be ready for both.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(id));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(projectId));

            if (!no.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(no));

            if (!categoryId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(categoryId));

            if (!categoryCode.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(categoryCode));

            if (!categoryLabel.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(categoryLabel));

            if (!inFeeBase.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(inFeeBase));

            if (!payable.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(payable));

            if (!occurredOn.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(occurredOn));

            if (!supplier.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(supplier));

            if (!description.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(description));

            if (!qty.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(qty));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(unit));

            if (!currency.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(currency));

            if (!fxRate.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(fxRate));

            if (!paymentMethod.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(paymentMethod));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(kind));

            if (!note.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(note));

            if (!enteredBy.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(enteredBy));

            if (!enteredById.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(enteredById));

            if (!enteredAt.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(enteredAt));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(status));

            if (!struck.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(struck));

            if (!openQuestion.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(openQuestion));

            if (!receipts.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(receipts));

            if (!flags.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(flags));

            if (!allowed.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(allowed));

            // wbsNodeId and the properties after it down to archivedReason may be null, so they
            // appear here but have no matching nullability check below.
            if (!wbsNodeId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(wbsNodeId));

            if (!wbsLabel.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(wbsLabel));

            if (!boqLineId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(boqLineId));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(itemCode));

            if (!cpVariationId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(cpVariationId));

            if (!pieceworkId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(pieceworkId));

            if (!dailyLogId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(dailyLogId));

            if (!unitPrice.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(unitPrice));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(amount));

            if (!iqdExact.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(iqdExact));

            if (!iqd.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(iqd));

            if (!creditOf.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(creditOf));

            if (!correctsLineId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(correctsLineId));

            if (!supersedesId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(supersedesId));

            if (!creditReason.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(creditReason));

            if (!capturedAt.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(capturedAt));

            if (!gps.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(gps));

            if (!statementId.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(statementId));

            if (!statementNo.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(statementNo));

            if (!approvedAt.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(approvedAt));

            if (!archivedAt.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(archivedAt));

            if (!archivedReason.IsSet)
                throw new ArgumentException("Property is required for class CostLine.", nameof(archivedReason));

            // Nullability checks run only after every presence check has passed. They cover the
            // non-nullable required properties, id through allowed, and the optional ones that
            // must carry a value when sent. An optional property that was never sent passes
            // because its Option is not set.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostLine.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class CostLine.");

            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class CostLine.");

            if (categoryId.IsSet && categoryId.Value == null)
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class CostLine.");

            if (categoryCode.IsSet && categoryCode.Value == null)
                throw new ArgumentNullException(nameof(categoryCode), "Property is not nullable for class CostLine.");

            if (categoryLabel.IsSet && categoryLabel.Value == null)
                throw new ArgumentNullException(nameof(categoryLabel), "Property is not nullable for class CostLine.");

            if (inFeeBase.IsSet && inFeeBase.Value == null)
                throw new ArgumentNullException(nameof(inFeeBase), "Property is not nullable for class CostLine.");

            if (payable.IsSet && payable.Value == null)
                throw new ArgumentNullException(nameof(payable), "Property is not nullable for class CostLine.");

            if (occurredOn.IsSet && occurredOn.Value == null)
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CostLine.");

            if (supplier.IsSet && supplier.Value == null)
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class CostLine.");

            if (description.IsSet && description.Value == null)
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class CostLine.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class CostLine.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class CostLine.");

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class CostLine.");

            if (fxRate.IsSet && fxRate.Value == null)
                throw new ArgumentNullException(nameof(fxRate), "Property is not nullable for class CostLine.");

            if (paymentMethod.IsSet && paymentMethod.Value == null)
                throw new ArgumentNullException(nameof(paymentMethod), "Property is not nullable for class CostLine.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CostLine.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class CostLine.");

            if (enteredBy.IsSet && enteredBy.Value == null)
                throw new ArgumentNullException(nameof(enteredBy), "Property is not nullable for class CostLine.");

            if (enteredById.IsSet && enteredById.Value == null)
                throw new ArgumentNullException(nameof(enteredById), "Property is not nullable for class CostLine.");

            if (enteredAt.IsSet && enteredAt.Value == null)
                throw new ArgumentNullException(nameof(enteredAt), "Property is not nullable for class CostLine.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class CostLine.");

            if (struck.IsSet && struck.Value == null)
                throw new ArgumentNullException(nameof(struck), "Property is not nullable for class CostLine.");

            if (openQuestion.IsSet && openQuestion.Value == null)
                throw new ArgumentNullException(nameof(openQuestion), "Property is not nullable for class CostLine.");

            if (receipts.IsSet && receipts.Value == null)
                throw new ArgumentNullException(nameof(receipts), "Property is not nullable for class CostLine.");

            if (flags.IsSet && flags.Value == null)
                throw new ArgumentNullException(nameof(flags), "Property is not nullable for class CostLine.");

            if (allowed.IsSet && allowed.Value == null)
                throw new ArgumentNullException(nameof(allowed), "Property is not nullable for class CostLine.");

            // From here the checks concern optional properties and fire only when the name
            // appeared. Example: "imported":null among otherwise valid properties fails with
            // ArgumentNullException naming imported, while leaving imported out passes.
            if (ownerDirectFee.IsSet && ownerDirectFee.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectFee), "Property is not nullable for class CostLine.");

            if (nonReimbursable.IsSet && nonReimbursable.Value == null)
                throw new ArgumentNullException(nameof(nonReimbursable), "Property is not nullable for class CostLine.");

            if (draftStatementNo.IsSet && draftStatementNo.Value == null)
                throw new ArgumentNullException(nameof(draftStatementNo), "Property is not nullable for class CostLine.");

            if (waitingSince.IsSet && waitingSince.Value == null)
                throw new ArgumentNullException(nameof(waitingSince), "Property is not nullable for class CostLine.");

            if (waitingDays.IsSet && waitingDays.Value == null)
                throw new ArgumentNullException(nameof(waitingDays), "Property is not nullable for class CostLine.");

            if (imported.IsSet && imported.Value == null)
                throw new ArgumentNullException(nameof(imported), "Property is not nullable for class CostLine.");

            // Required value-typed properties are unwrapped from Option and then from Nullable;
            // the checks above guarantee both hold a value at this point. Required nullable ones
            // pass their Value, which may be null. From ownerDirectFee on, the Option instances
            // themselves are passed, so presence travels with the value.
            return new CostLine(id.Value!, projectId.Value!, no.Value!.Value!, categoryId.Value!, categoryCode.Value!, categoryLabel.Value!, inFeeBase.Value!.Value!, payable.Value!.Value!, occurredOn.Value!.Value!, supplier.Value!, description.Value!, qty.Value!, unit.Value!, currency.Value!.Value!, fxRate.Value!, paymentMethod.Value!.Value!, kind.Value!.Value!, note.Value!, enteredBy.Value!, enteredById.Value!, enteredAt.Value!.Value!, status.Value!.Value!, struck.Value!.Value!, openQuestion.Value!.Value!, receipts.Value!, flags.Value!, allowed.Value!, wbsNodeId.Value, wbsLabel.Value, boqLineId.Value, itemCode.Value, cpVariationId.Value, pieceworkId.Value, dailyLogId.Value, unitPrice.Value, amount.Value, iqdExact.Value, iqd.Value, creditOf.Value, correctsLineId.Value, supersedesId.Value, creditReason.Value, capturedAt.Value, gps.Value, statementId.Value, statementNo.Value, approvedAt.Value, archivedAt.Value, archivedReason.Value, ownerDirectFee, invoiceNo, budgetId, budgetLabel, nonReimbursable, draftStatementNo, waitingSince, waitingDays, imported);
        }

        /// <summary>
        /// Serializes a <see cref="CostLine" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(Utf8JsonWriter writer, CostLine costLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write always emits one JSON object. If WriteProperties throws, the opening brace has
            // already been written and the writer is left inside an unfinished object.
            writer.WriteStartObject();

            // The property list lives in the public WriteProperties so a caller that has already
            // opened an object can write the same properties into it.
            WriteProperties(writer, costLine, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CostLine" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLine"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, CostLine costLine, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks come before the first property is written, so a failing object emits
            // no partial properties from this method. Only required reference-typed properties are
            // checked here; value-typed ones such as No, InFeeBase and OccurredOn are written
            // directly.
            if (costLine.Id == null)
                throw new ArgumentNullException(nameof(costLine.Id), "Property is required for class CostLine.");

            if (costLine.ProjectId == null)
                throw new ArgumentNullException(nameof(costLine.ProjectId), "Property is required for class CostLine.");

            if (costLine.CategoryId == null)
                throw new ArgumentNullException(nameof(costLine.CategoryId), "Property is required for class CostLine.");

            if (costLine.CategoryCode == null)
                throw new ArgumentNullException(nameof(costLine.CategoryCode), "Property is required for class CostLine.");

            if (costLine.CategoryLabel == null)
                throw new ArgumentNullException(nameof(costLine.CategoryLabel), "Property is required for class CostLine.");

            if (costLine.Supplier == null)
                throw new ArgumentNullException(nameof(costLine.Supplier), "Property is required for class CostLine.");

            if (costLine.Description == null)
                throw new ArgumentNullException(nameof(costLine.Description), "Property is required for class CostLine.");

            if (costLine.Qty == null)
                throw new ArgumentNullException(nameof(costLine.Qty), "Property is required for class CostLine.");

            if (costLine.Unit == null)
                throw new ArgumentNullException(nameof(costLine.Unit), "Property is required for class CostLine.");

            if (costLine.FxRate == null)
                throw new ArgumentNullException(nameof(costLine.FxRate), "Property is required for class CostLine.");

            if (costLine.Note == null)
                throw new ArgumentNullException(nameof(costLine.Note), "Property is required for class CostLine.");

            if (costLine.EnteredBy == null)
                throw new ArgumentNullException(nameof(costLine.EnteredBy), "Property is required for class CostLine.");

            if (costLine.EnteredById == null)
                throw new ArgumentNullException(nameof(costLine.EnteredById), "Property is required for class CostLine.");

            if (costLine.Receipts == null)
                throw new ArgumentNullException(nameof(costLine.Receipts), "Property is required for class CostLine.");

            if (costLine.Flags == null)
                throw new ArgumentNullException(nameof(costLine.Flags), "Property is required for class CostLine.");

            if (costLine.Allowed == null)
                throw new ArgumentNullException(nameof(costLine.Allowed), "Property is required for class CostLine.");

            // Required properties are written unconditionally, in the same order the reader
            // declares them.
            writer.WriteString("id", costLine.Id);

            writer.WriteString("projectId", costLine.ProjectId);

            // No is written as a JSON number, the token type the reader's GetInt32 expects.
            writer.WriteNumber("no", costLine.No);

            writer.WriteString("categoryId", costLine.CategoryId);

            writer.WriteString("categoryCode", costLine.CategoryCode);

            writer.WriteString("categoryLabel", costLine.CategoryLabel);

            writer.WriteBoolean("inFeeBase", costLine.InFeeBase);

            writer.WriteBoolean("payable", costLine.Payable);

            // The date uses OccurredOnFormat with the invariant culture: a four-digit year,
            // two-digit month and two-digit day joined by hyphens. Quoting the hyphens makes them
            // literals, so the text does not depend on any culture's date separator.
            writer.WriteString("occurredOn", costLine.OccurredOn.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("supplier", costLine.Supplier);

            writer.WriteString("description", costLine.Description);

            writer.WriteString("qty", costLine.Qty);

            writer.WriteString("unit", costLine.Unit);

            // Enum values are turned into their JSON text by the matching ValueConverter rather
            // than through the serializer options, so a custom enum converter registered in the
            // options affects reading but not writing.
            var currencyRawValue = CpCurrencyValueConverter.ToJsonValue(costLine.Currency);
            writer.WriteString("currency", currencyRawValue);

            writer.WriteString("fxRate", costLine.FxRate);

            var paymentMethodRawValue = CpPaymentMethodValueConverter.ToJsonValue(costLine.PaymentMethod);
            writer.WriteString("paymentMethod", paymentMethodRawValue);

            var kindRawValue = CpLineKindValueConverter.ToJsonValue(costLine.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("note", costLine.Note);

            writer.WriteString("enteredBy", costLine.EnteredBy);

            writer.WriteString("enteredById", costLine.EnteredById);

            // The timestamp format writes seven fractional-second digits followed by K, which
            // appends the offset of the DateTimeOffset. The quoted colons and dot keep
            // culture-specific separators out of the output.
            writer.WriteString("enteredAt", costLine.EnteredAt.ToString(EnteredAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            var statusRawValue = CpLineStatusValueConverter.ToJsonValue(costLine.Status);
            writer.WriteString("status", statusRawValue);

            writer.WriteBoolean("struck", costLine.Struck);

            writer.WriteBoolean("openQuestion", costLine.OpenQuestion);

            // Receipts, flags and allowed are written by the serializer with the caller's options
            // after their names, so the element converters decide their shape; an empty list is
            // written as an empty array.
            writer.WritePropertyName("receipts");
            JsonSerializer.Serialize(writer, costLine.Receipts, jsonSerializerOptions);
            writer.WritePropertyName("flags");
            JsonSerializer.Serialize(writer, costLine.Flags, jsonSerializerOptions);
            writer.WritePropertyName("allowed");
            JsonSerializer.Serialize(writer, costLine.Allowed, jsonSerializerOptions);
            // Required nullable strings are always emitted, with the value when present and an
            // explicit JSON null otherwise, so the reader's presence check for each one succeeds
            // when this output is read back.
            if (costLine.WbsNodeId != null)
                writer.WriteString("wbsNodeId", costLine.WbsNodeId);
            else
                writer.WriteNull("wbsNodeId");

            if (costLine.WbsLabel != null)
                writer.WriteString("wbsLabel", costLine.WbsLabel);
            else
                writer.WriteNull("wbsLabel");

            if (costLine.BoqLineId != null)
                writer.WriteString("boqLineId", costLine.BoqLineId);
            else
                writer.WriteNull("boqLineId");

            if (costLine.ItemCode != null)
                writer.WriteString("itemCode", costLine.ItemCode);
            else
                writer.WriteNull("itemCode");

            if (costLine.CpVariationId != null)
                writer.WriteString("cpVariationId", costLine.CpVariationId);
            else
                writer.WriteNull("cpVariationId");

            if (costLine.PieceworkId != null)
                writer.WriteString("pieceworkId", costLine.PieceworkId);
            else
                writer.WriteNull("pieceworkId");

            if (costLine.DailyLogId != null)
                writer.WriteString("dailyLogId", costLine.DailyLogId);
            else
                writer.WriteNull("dailyLogId");

            if (costLine.UnitPrice != null)
                writer.WriteString("unitPrice", costLine.UnitPrice);
            else
                writer.WriteNull("unitPrice");

            if (costLine.Amount != null)
                writer.WriteString("amount", costLine.Amount);
            else
                writer.WriteNull("amount");

            if (costLine.IqdExact != null)
                writer.WriteString("iqdExact", costLine.IqdExact);
            else
                writer.WriteNull("iqdExact");

            if (costLine.Iqd != null)
                writer.WriteString("iqd", costLine.Iqd);
            else
                writer.WriteNull("iqd");

            if (costLine.CreditOf != null)
                writer.WriteString("creditOf", costLine.CreditOf);
            else
                writer.WriteNull("creditOf");

            if (costLine.CorrectsLineId != null)
                writer.WriteString("correctsLineId", costLine.CorrectsLineId);
            else
                writer.WriteNull("correctsLineId");

            if (costLine.SupersedesId != null)
                writer.WriteString("supersedesId", costLine.SupersedesId);
            else
                writer.WriteNull("supersedesId");

            // creditReason writes null when unset. Otherwise its ValueConverter supplies the text,
            // and if the converter returns null the property is still written, as a JSON null.
            if (costLine.CreditReason == null)
                writer.WriteNull("creditReason");
            else
            {
                var creditReasonRawValue = costLine.CreditReason == null ? null : CpCreditReasonValueConverter.ToJsonValue(costLine.CreditReason.Value);
                if (creditReasonRawValue != null)
                    writer.WriteString("creditReason", creditReasonRawValue);
                else
                    writer.WriteNull("creditReason");
            }

            // Nullable timestamps use their own format properties, which default to the same full
            // date-time format as EnteredAtFormat; a missing value becomes an explicit JSON null.
            if (costLine.CapturedAt != null)
                writer.WriteString("capturedAt", costLine.CapturedAt.Value.ToString(CapturedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("capturedAt");

            // A present gps object is written whole by the serializer after the name; otherwise an
            // explicit null keeps the required property present.
            if (costLine.Gps != null)
            {
                writer.WritePropertyName("gps");
                JsonSerializer.Serialize(writer, costLine.Gps, jsonSerializerOptions);
            }
            else
                writer.WriteNull("gps");

            if (costLine.StatementId != null)
                writer.WriteString("statementId", costLine.StatementId);
            else
                writer.WriteNull("statementId");

            // statementNo is written as a number when it has a value, otherwise as null, matching
            // the reader's nullable int handling.
            if (costLine.StatementNo != null)
                writer.WriteNumber("statementNo", costLine.StatementNo.Value);
            else
                writer.WriteNull("statementNo");

            if (costLine.ApprovedAt != null)
                writer.WriteString("approvedAt", costLine.ApprovedAt.Value.ToString(ApprovedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("approvedAt");

            if (costLine.ArchivedAt != null)
                writer.WriteString("archivedAt", costLine.ArchivedAt.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("archivedAt");

            if (costLine.ArchivedReason != null)
                writer.WriteString("archivedReason", costLine.ArchivedReason);
            else
                writer.WriteNull("archivedReason");

            // Optional properties are emitted only when their Option is set, so one that was
            // absent on read stays absent on write. For the value-typed ones a set Option must
            // hold a value, because Value!.Value on an empty Nullable throws
            // InvalidOperationException.
            if (costLine.OwnerDirectFeeOption.IsSet)
                writer.WriteBoolean("ownerDirectFee", costLine.OwnerDirectFeeOption.Value!.Value);

            // invoiceNo, budgetId and budgetLabel may be set to null: a set Option with a null
            // value writes an explicit null, and an unset one writes nothing. The braceless else
            // pairs with the inner if, which gives exactly that.
            if (costLine.InvoiceNoOption.IsSet)
                if (costLine.InvoiceNoOption.Value != null)
                    writer.WriteString("invoiceNo", costLine.InvoiceNo);
                else
                    writer.WriteNull("invoiceNo");

            if (costLine.BudgetIdOption.IsSet)
                if (costLine.BudgetIdOption.Value != null)
                    writer.WriteString("budgetId", costLine.BudgetId);
                else
                    writer.WriteNull("budgetId");

            if (costLine.BudgetLabelOption.IsSet)
                if (costLine.BudgetLabelOption.Value != null)
                    writer.WriteString("budgetLabel", costLine.BudgetLabel);
                else
                    writer.WriteNull("budgetLabel");

            if (costLine.NonReimbursableOption.IsSet)
                writer.WriteBoolean("nonReimbursable", costLine.NonReimbursableOption.Value!.Value);

            // draftStatementNo and waitingDays are written as JSON numbers, the token type the
            // reader's GetInt32 expects.
            if (costLine.DraftStatementNoOption.IsSet)
                writer.WriteNumber("draftStatementNo", costLine.DraftStatementNoOption.Value!.Value);

            // waitingSince uses the date-only WaitingSinceFormat with the invariant culture, the
            // same shape as occurredOn.
            if (costLine.WaitingSinceOption.IsSet)
                writer.WriteString("waitingSince", costLine.WaitingSinceOption.Value!.Value.ToString(WaitingSinceFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (costLine.WaitingDaysOption.IsSet)
                writer.WriteNumber("waitingDays", costLine.WaitingDaysOption.Value!.Value);

            if (costLine.ImportedOption.IsSet)
                writer.WriteBoolean("imported", costLine.ImportedOption.Value!.Value);
        }
    }
}
