/*
 * Converts CostPlusDashboard objects to and from JSON with System.Text.Json. Read walks the tokens
 * of one JSON object and stores each recognised top-level property in its own Option local, so a
 * missing property can be told apart from one sent as null. It then checks which properties must
 * be present and which must be non-null, and passes everything to the CostPlusDashboard
 * constructor. Write wraps WriteProperties in an object's braces. WriteProperties checks the
 * instance first, then writes the properties in a fixed order: the twenty-five required ones every
 * time, and each of the eight optional ones only when its Option is set. AsOfFormat sets the text
 * written for asOf.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostPlusDashboard" />
    /// </summary>
    public class CostPlusDashboardJsonConverter : JsonConverter<CostPlusDashboard>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a CostPlusDashboard from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostPlusDashboard Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept for two uses: the loop stops at the closing
            // token at this same depth, and only property names exactly one level deeper count as
            // this object's own properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string, number or null, is rejected. An
            // array start passes this check, but names inside its elements sit at least two levels
            // deeper, so none is recorded and the presence checks below then throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // TokenType changes with every Read call, so the opening token's type is saved here
            // for the end-of-value test inside the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each property gets an Option local that stays at its default until its name is met.
            // Later, IsSet answers "was it present" and Value answers "was it null". If a name
            // occurs twice, the later assignment replaces the earlier one, so the last occurrence
            // wins.
            Client.Option<string> projectId = default;
            Client.Option<CpParty?> viewerParty = default;
            Client.Option<bool?> seeMoney = default;
            Client.Option<bool?> dueToEngineer = default;
            Client.Option<int?> pendingApprovals = default;
            Client.Option<int?> openQuestions = default;
            Client.Option<int?> openAnomalies = default;
            Client.Option<int?> agingCount = default;
            Client.Option<bool?> lowFloat = default;
            Client.Option<List<CostLine>> lastExpenses = default;
            Client.Option<List<CpCrew>> unpaidCrews = default;
            Client.Option<List<CpBreakdownRow>> byCategory = default;
            Client.Option<List<CpMonth>> monthly = default;
            Client.Option<DateTimeOffset?> asOf = default;
            Client.Option<string?> spentToDate = default;
            Client.Option<string?> feeToDate = default;
            // This local holds the JSON property named "float", which is a C# keyword and so can't
            // be used as the name.
            Client.Option<string?> varFloat = default;
            Client.Option<string?> budget = default;
            Client.Option<double?> budgetUsedRatio = default;
            Client.Option<string?> forecastAtCompletion = default;
            Client.Option<string?> costPerM2 = default;
            Client.Option<string?> forecastCostPerM2 = default;
            Client.Option<string?> builtAreaM2 = default;
            Client.Option<string?> nextAdvanceText = default;
            Client.Option<CpGmpPosition?> gmp = default;
            Client.Option<CpGmpPosition?> gmpAll = default;
            Client.Option<string?> feeIncludingPending = default;
            Client.Option<string?> pendingCost = default;
            Client.Option<int?> pendingLines = default;
            Client.Option<string?> nonReimbursableTotal = default;
            Client.Option<int?> nonReimbursableLines = default;
            Client.Option<string?> lowFloatText = default;
            Client.Option<CpStatementDraftPlan?> statementDraft = default;

            // The loop stops when the matching closing token is reached, or when the reader has no
            // more tokens.
            while (utf8JsonReader.Read())
            {
                // Example: for {"a":{"b":1}} read from depth 0, the inner EndObject is at depth 1
                // and doesn't end the loop; the outer one at depth 0 does.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                    (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // The depth test keeps names inside nested values from being taken as this
                // object's. In {"extra":{"projectId":"p"}} the inner projectId is at depth 2 and
                // is ignored. Only "extra", at depth 1, is seen, and it falls to the default case.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the name to its value. Scalar getters leave the
                    // reader on that value. Deserialize leaves it on the value's last token.
                    // Either way, the loop's next Read steps past the value.
                    utf8JsonReader.Read();

                    // The switch compares names ordinally and is case-sensitive, so "ProjectId"
                    // does not match "projectId" and is dropped as unknown. This method doesn't
                    // check the options' case-insensitivity setting.
                    switch (propertyName)
                    {
                        case "projectId":
                            // GetString returns null for a JSON null; the "!" only silences the
                            // compiler, and such a null is rejected by the non-null checks below.
                            // A token that is neither a string nor null makes GetString throw
                            // InvalidOperationException.
                            projectId = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "viewerParty":
                            // The enum value goes through the serializer with the caller's
                            // options, so any CpParty converter registered there applies. A JSON
                            // null becomes null and is rejected further down.
                            viewerParty = new Client.Option<CpParty?>(JsonSerializer.Deserialize<CpParty?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seeMoney":
                            // A JSON null is stored as a null bool? here and rejected later; true
                            // and false are read as is, and any other token makes GetBoolean throw
                            // InvalidOperationException.
                            seeMoney = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)default : utf8JsonReader.GetBoolean());
                            break;
                        case "dueToEngineer":
                            dueToEngineer = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)default : utf8JsonReader.GetBoolean());
                            break;
                        case "pendingApprovals":
                            // GetInt32 throws FormatException for a number that doesn't fit an
                            // int, such as 1.5 or 2147483648, and InvalidOperationException for a
                            // non-number token.
                            pendingApprovals = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "openQuestions":
                            openQuestions = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "openAnomalies":
                            openAnomalies = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "agingCount":
                            agingCount = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lowFloat":
                            lowFloat = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)default : utf8JsonReader.GetBoolean());
                            break;
                        case "lastExpenses":
                            // An empty array gives an empty list, which passes every later check.
                            // A JSON null gives null despite the "!", and the non-null check for
                            // this property rejects it.
                            lastExpenses = new Client.Option<List<CostLine>>(JsonSerializer.Deserialize<List<CostLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "unpaidCrews":
                            unpaidCrews = new Client.Option<List<CpCrew>>(JsonSerializer.Deserialize<List<CpCrew>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "byCategory":
                            byCategory = new Client.Option<List<CpBreakdownRow>>(JsonSerializer.Deserialize<List<CpBreakdownRow>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "monthly":
                            monthly = new Client.Option<List<CpMonth>>(JsonSerializer.Deserialize<List<CpMonth>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "asOf":
                            // This reads a non-nullable DateTimeOffset, so a JSON null makes the
                            // serializer throw JsonException here instead of reaching the null
                            // check. Parsing follows the serializer's date handling, not
                            // AsOfFormat.
                            asOf = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "spentToDate":
                            // The money-like values are carried as JSON strings. A string or a
                            // null is accepted, and a null is kept and passed on; a JSON number
                            // here throws InvalidOperationException.
                            spentToDate = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feeToDate":
                            feeToDate = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "float":
                            varFloat = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "budget":
                            budget = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "budgetUsedRatio":
                            // A null stays null because this ratio may be null on the instance;
                            // any JSON number is read as a double.
                            budgetUsedRatio = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)default : utf8JsonReader.GetDouble());
                            break;
                        case "forecastAtCompletion":
                            forecastAtCompletion = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "costPerM2":
                            costPerM2 = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "forecastCostPerM2":
                            forecastCostPerM2 = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "builtAreaM2":
                            builtAreaM2 = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nextAdvanceText":
                            nextAdvanceText = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "gmp":
                            // gmp must be present but may be null; a JSON null is passed straight
                            // to the constructor.
                            gmp = new Client.Option<CpGmpPosition?>(JsonSerializer.Deserialize<CpGmpPosition?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "gmpAll":
                            gmpAll = new Client.Option<CpGmpPosition?>(JsonSerializer.Deserialize<CpGmpPosition?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "feeIncludingPending":
                            feeIncludingPending = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "pendingCost":
                            pendingCost = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "pendingLines":
                            // A null is read here but rejected by the later check for this
                            // property, so pendingLines may be left out but may not be null.
                            pendingLines = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "nonReimbursableTotal":
                            nonReimbursableTotal = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nonReimbursableLines":
                            nonReimbursableLines = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lowFloatText":
                            lowFloatText = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "statementDraft":
                            statementDraft = new Client.Option<CpStatementDraftPlan?>(JsonSerializer.Deserialize<CpStatementDraftPlan?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are dropped. Their value tokens, nested ones
                        // included, are stepped over by the outer loop's Read calls and never
                        // match the depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run for the twenty-five properties from projectId through gmp. A
            // missing one throws ArgumentException naming the local, not JsonException. The eight
            // properties after gmp are never checked for presence.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(projectId));

            if (!viewerParty.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(viewerParty));

            if (!seeMoney.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(seeMoney));

            if (!dueToEngineer.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(dueToEngineer));

            if (!pendingApprovals.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(pendingApprovals));

            if (!openQuestions.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(openQuestions));

            if (!openAnomalies.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(openAnomalies));

            if (!agingCount.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(agingCount));

            if (!lowFloat.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(lowFloat));

            if (!lastExpenses.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(lastExpenses));

            if (!unpaidCrews.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(unpaidCrews));

            if (!byCategory.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(byCategory));

            if (!monthly.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(monthly));

            // The asOf presence check is the only one that guards this value, because a JSON null
            // for it already failed in the serializer above.
            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(asOf));

            if (!spentToDate.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(spentToDate));

            if (!feeToDate.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(feeToDate));

            if (!varFloat.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(varFloat));

            if (!budget.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(budget));

            if (!budgetUsedRatio.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(budgetUsedRatio));

            if (!forecastAtCompletion.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(forecastAtCompletion));

            if (!costPerM2.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(costPerM2));

            if (!forecastCostPerM2.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(forecastCostPerM2));

            if (!builtAreaM2.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(builtAreaM2));

            if (!nextAdvanceText.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(nextAdvanceText));

            // gmp is the last required property; everything after it may be left out of the JSON
            // entirely.
            if (!gmp.IsSet)
                throw new ArgumentException("Property is required for class CostPlusDashboard.", nameof(gmp));

            // Nullness checks run only after every presence check has passed, so a payload that
            // lacks a property reports that before any null. Of the required properties,
            // spentToDate through gmp may hold null. Of the optional ones, gmpAll,
            // feeIncludingPending, pendingCost, lowFloatText and statementDraft may hold null.
            if (projectId.IsSet && projectId.Value is null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class CostPlusDashboard.");

            if (viewerParty.IsSet && viewerParty.Value is null)
                throw new ArgumentNullException(nameof(viewerParty), "Property is not nullable for class CostPlusDashboard.");

            if (seeMoney.IsSet && seeMoney.Value is null)
                throw new ArgumentNullException(nameof(seeMoney), "Property is not nullable for class CostPlusDashboard.");

            if (dueToEngineer.IsSet && dueToEngineer.Value is null)
                throw new ArgumentNullException(nameof(dueToEngineer), "Property is not nullable for class CostPlusDashboard.");

            if (pendingApprovals.IsSet && pendingApprovals.Value is null)
                throw new ArgumentNullException(nameof(pendingApprovals), "Property is not nullable for class CostPlusDashboard.");

            if (openQuestions.IsSet && openQuestions.Value is null)
                throw new ArgumentNullException(nameof(openQuestions), "Property is not nullable for class CostPlusDashboard.");

            if (openAnomalies.IsSet && openAnomalies.Value is null)
                throw new ArgumentNullException(nameof(openAnomalies), "Property is not nullable for class CostPlusDashboard.");

            if (agingCount.IsSet && agingCount.Value is null)
                throw new ArgumentNullException(nameof(agingCount), "Property is not nullable for class CostPlusDashboard.");

            if (lowFloat.IsSet && lowFloat.Value is null)
                throw new ArgumentNullException(nameof(lowFloat), "Property is not nullable for class CostPlusDashboard.");

            if (lastExpenses.IsSet && lastExpenses.Value is null)
                throw new ArgumentNullException(nameof(lastExpenses), "Property is not nullable for class CostPlusDashboard.");

            if (unpaidCrews.IsSet && unpaidCrews.Value is null)
                throw new ArgumentNullException(nameof(unpaidCrews), "Property is not nullable for class CostPlusDashboard.");

            if (byCategory.IsSet && byCategory.Value is null)
                throw new ArgumentNullException(nameof(byCategory), "Property is not nullable for class CostPlusDashboard.");

            if (monthly.IsSet && monthly.Value is null)
                throw new ArgumentNullException(nameof(monthly), "Property is not nullable for class CostPlusDashboard.");

            if (asOf.IsSet && asOf.Value is null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class CostPlusDashboard.");

            // pendingLines, nonReimbursableTotal and nonReimbursableLines are checked only when
            // set: each may be missing, but if present it must not be null.
            if (pendingLines.IsSet && pendingLines.Value is null)
                throw new ArgumentNullException(nameof(pendingLines), "Property is not nullable for class CostPlusDashboard.");

            if (nonReimbursableTotal.IsSet && nonReimbursableTotal.Value is null)
                throw new ArgumentNullException(nameof(nonReimbursableTotal), "Property is not nullable for class CostPlusDashboard.");

            if (nonReimbursableLines.IsSet && nonReimbursableLines.Value is null)
                throw new ArgumentNullException(nameof(nonReimbursableLines), "Property is not nullable for class CostPlusDashboard.");

            // Required non-nullable values are unwrapped twice, from the Option and then from the
            // Nullable. Required nullable ones pass Value, which may be null. The last eight pass
            // the Option itself, so the instance keeps whether each was present, and
            // WriteProperties later uses that to decide whether to write the property. The
            // argument order must match the constructor's parameter order.
            return new CostPlusDashboard(projectId.Value!, viewerParty.Value!.Value!, seeMoney.Value!.Value!, dueToEngineer.Value!.Value!, pendingApprovals.Value!.Value!, openQuestions.Value!.Value!, openAnomalies.Value!.Value!, agingCount.Value!.Value!, lowFloat.Value!.Value!, lastExpenses.Value!, unpaidCrews.Value!, byCategory.Value!, monthly.Value!, asOf.Value!.Value!, spentToDate.Value, feeToDate.Value, varFloat.Value, budget.Value, budgetUsedRatio.Value, forecastAtCompletion.Value, costPerM2.Value, forecastCostPerM2.Value, builtAreaM2.Value, nextAdvanceText.Value, gmp.Value!, gmpAll, feeIncludingPending, pendingCost, pendingLines, nonReimbursableTotal, nonReimbursableLines, lowFloatText, statementDraft);
        }

        /// <summary>
        /// Serializes a <see cref="CostPlusDashboard" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costPlusDashboard"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CostPlusDashboard costPlusDashboard,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so the braces come from this method;
            // other code can call WriteProperties inside an object it has already opened.
            WriteProperties(writer, costPlusDashboard, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CostPlusDashboard" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costPlusDashboard"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CostPlusDashboard costPlusDashboard,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks happen before anything is written, so a failure here leaves no property
            // from this call in the output, though Write has already written the opening brace.
            if (costPlusDashboard.ProjectId == null)
                throw new ArgumentNullException(nameof(costPlusDashboard.ProjectId), "Property is required for class CostPlusDashboard.");

            if (costPlusDashboard.LastExpenses == null)
                throw new ArgumentNullException(nameof(costPlusDashboard.LastExpenses), "Property is required for class CostPlusDashboard.");

            if (costPlusDashboard.UnpaidCrews == null)
                throw new ArgumentNullException(nameof(costPlusDashboard.UnpaidCrews), "Property is required for class CostPlusDashboard.");

            if (costPlusDashboard.ByCategory == null)
                throw new ArgumentNullException(nameof(costPlusDashboard.ByCategory), "Property is required for class CostPlusDashboard.");

            if (costPlusDashboard.Monthly == null)
                throw new ArgumentNullException(nameof(costPlusDashboard.Monthly), "Property is required for class CostPlusDashboard.");

            // nonReimbursableTotal may be unset, but once set it must be non-null, matching the
            // read rule. The unguarded write of this property further down depends on this check.
            if (costPlusDashboard.NonReimbursableTotalOption.IsSet && costPlusDashboard.NonReimbursableTotal == null)
                throw new ArgumentNullException(nameof(costPlusDashboard.NonReimbursableTotal), "Property is required for class CostPlusDashboard.");

            writer.WriteString("projectId", costPlusDashboard.ProjectId);

            // CpPartyValueConverter turns the enum into its JSON string. Reading takes the
            // serializer route instead, so both must agree on the same text for each member.
            var viewerPartyRawValue = CpPartyValueConverter.ToJsonValue(costPlusDashboard.ViewerParty);
            writer.WriteString("viewerParty", viewerPartyRawValue);
            // These values are non-nullable on the instance, so they are written directly with no
            // null branch.
            writer.WriteBoolean("seeMoney", costPlusDashboard.SeeMoney);
            writer.WriteBoolean("dueToEngineer", costPlusDashboard.DueToEngineer);
            writer.WriteNumber("pendingApprovals", costPlusDashboard.PendingApprovals);
            writer.WriteNumber("openQuestions", costPlusDashboard.OpenQuestions);
            writer.WriteNumber("openAnomalies", costPlusDashboard.OpenAnomalies);
            writer.WriteNumber("agingCount", costPlusDashboard.AgingCount);
            writer.WriteBoolean("lowFloat", costPlusDashboard.LowFloat);
            writer.WritePropertyName("lastExpenses");
            // Lists go through the serializer with the caller's options, so element converters
            // apply. The checks above guarantee each list is non-null, and an empty list is
            // written as [].
            JsonSerializer.Serialize(writer, costPlusDashboard.LastExpenses, jsonSerializerOptions);
            writer.WritePropertyName("unpaidCrews");
            JsonSerializer.Serialize(writer, costPlusDashboard.UnpaidCrews, jsonSerializerOptions);
            writer.WritePropertyName("byCategory");
            JsonSerializer.Serialize(writer, costPlusDashboard.ByCategory, jsonSerializerOptions);
            writer.WritePropertyName("monthly");
            JsonSerializer.Serialize(writer, costPlusDashboard.Monthly, jsonSerializerOptions);
            // The fixed format keeps seven fractional-second digits and the offset from the K
            // specifier. The invariant culture keeps the text the same whatever the thread's
            // current culture is.
            writer.WriteString("asOf", costPlusDashboard.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Required but nullable properties are always written, as an explicit null when empty,
            // so the presence checks in Read pass on a round trip.
            if (costPlusDashboard.SpentToDate != null)
                writer.WriteString("spentToDate", costPlusDashboard.SpentToDate);
            else
                writer.WriteNull("spentToDate");
            if (costPlusDashboard.FeeToDate != null)
                writer.WriteString("feeToDate", costPlusDashboard.FeeToDate);
            else
                writer.WriteNull("feeToDate");
            if (costPlusDashboard.Float != null)
                writer.WriteString("float", costPlusDashboard.Float);
            else
                writer.WriteNull("float");
            if (costPlusDashboard.Budget != null)
                writer.WriteString("budget", costPlusDashboard.Budget);
            else
                writer.WriteNull("budget");
            // Utf8JsonWriter refuses NaN and infinities with ArgumentException, since JSON has no
            // literal for them; finite ratios are written as numbers.
            if (costPlusDashboard.BudgetUsedRatio != null)
                writer.WriteNumber("budgetUsedRatio", costPlusDashboard.BudgetUsedRatio.Value);
            else
                writer.WriteNull("budgetUsedRatio");
            if (costPlusDashboard.ForecastAtCompletion != null)
                writer.WriteString("forecastAtCompletion", costPlusDashboard.ForecastAtCompletion);
            else
                writer.WriteNull("forecastAtCompletion");
            if (costPlusDashboard.CostPerM2 != null)
                writer.WriteString("costPerM2", costPlusDashboard.CostPerM2);
            else
                writer.WriteNull("costPerM2");
            if (costPlusDashboard.ForecastCostPerM2 != null)
                writer.WriteString("forecastCostPerM2", costPlusDashboard.ForecastCostPerM2);
            else
                writer.WriteNull("forecastCostPerM2");
            if (costPlusDashboard.BuiltAreaM2 != null)
                writer.WriteString("builtAreaM2", costPlusDashboard.BuiltAreaM2);
            else
                writer.WriteNull("builtAreaM2");
            if (costPlusDashboard.NextAdvanceText != null)
                writer.WriteString("nextAdvanceText", costPlusDashboard.NextAdvanceText);
            else
                writer.WriteNull("nextAdvanceText");
            // gmp is always written, either as a nested object through the serializer or as null.
            if (costPlusDashboard.Gmp != null)
            {
                writer.WritePropertyName("gmp");
                JsonSerializer.Serialize(writer, costPlusDashboard.Gmp, jsonSerializerOptions);
            }
            else
                writer.WriteNull("gmp");
            // Optional properties are written only when their Option is set, so a value that was
            // missing on read stays missing on write. A value that is set but null comes out as an
            // explicit null, which keeps the two cases apart.
            if (costPlusDashboard.GmpAllOption.IsSet)
            {
                if (costPlusDashboard.GmpAllOption.Value != null)
                {
                    writer.WritePropertyName("gmpAll");
                    JsonSerializer.Serialize(writer, costPlusDashboard.GmpAll, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("gmpAll");
            }
            if (costPlusDashboard.FeeIncludingPendingOption.IsSet)
            {
                if (costPlusDashboard.FeeIncludingPendingOption.Value != null)
                    writer.WriteString("feeIncludingPending", costPlusDashboard.FeeIncludingPending);
                else
                    writer.WriteNull("feeIncludingPending");
            }
            if (costPlusDashboard.PendingCostOption.IsSet)
            {
                if (costPlusDashboard.PendingCostOption.Value != null)
                    writer.WriteString("pendingCost", costPlusDashboard.PendingCost);
                else
                    writer.WriteNull("pendingCost");
            }
            // There is no null branch here. Value on an empty Nullable throws
            // InvalidOperationException, and Read never produces that state because it rejects a
            // null for this property.
            if (costPlusDashboard.PendingLinesOption.IsSet)
                writer.WriteNumber("pendingLines", costPlusDashboard.PendingLinesOption.Value!.Value);
            // A set nonReimbursableTotal is non-null here because of the check at the start of
            // this method.
            if (costPlusDashboard.NonReimbursableTotalOption.IsSet)
                writer.WriteString("nonReimbursableTotal", costPlusDashboard.NonReimbursableTotal);
            // As with pendingLines, Read rejects a set null here, so instances it builds always
            // hold a number when this Option is set.
            if (costPlusDashboard.NonReimbursableLinesOption.IsSet)
                writer.WriteNumber("nonReimbursableLines", costPlusDashboard.NonReimbursableLinesOption.Value!.Value);
            if (costPlusDashboard.LowFloatTextOption.IsSet)
            {
                if (costPlusDashboard.LowFloatTextOption.Value != null)
                    writer.WriteString("lowFloatText", costPlusDashboard.LowFloatText);
                else
                    writer.WriteNull("lowFloatText");
            }
            // statementDraft is written as a nested object through the serializer when it has a
            // value, and as null when set without one.
            if (costPlusDashboard.StatementDraftOption.IsSet)
            {
                if (costPlusDashboard.StatementDraftOption.Value != null)
                {
                    writer.WritePropertyName("statementDraft");
                    JsonSerializer.Serialize(writer, costPlusDashboard.StatementDraft, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("statementDraft");
            }
        }
    }
}
