/*
 * Converts a CostPlusContractDraft to and from JSON and keeps track of which of its thirty-two
 * properties were present, so that a missing key and an explicit null stay different. Read walks
 * the tokens of one object and stores each known key's value in an Option local. It then rejects
 * null for the properties that may not be null and passes all locals to the CostPlusContractDraft
 * constructor in a fixed order. Write opens an object and hands off to WriteProperties, which
 * first rejects set-but-null values for some list, object and string properties and then writes
 * only the properties whose Option is set. Values written as strings through a ValueConverter, and
 * all nested lists and objects, are read back through JsonSerializer with the caller's options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostPlusContractDraft" />
    /// </summary>
    public class CostPlusContractDraftJsonConverter : JsonConverter<CostPlusContractDraft>
    {
        /// <summary>
        /// The format to use to serialize PeriodAnchor
        /// </summary>
        public string PeriodAnchorFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns the <see cref="CostPlusContractDraft" /> deserialized from the Json.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override CostPlusContractDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. For a top-level object this is 0, its own property names
            // sit at depth 1, and names inside nested values sit at depth 2 or deeper. Every depth
            // test in the loop below is measured against this number.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the first token of the value, as JsonSerializer places
            // it before calling a converter. A bare string, number, boolean or null at this point
            // is refused with JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop can tell which closing token ends the value: EndObject for an
            // object, EndArray for an array.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as its default and is replaced only when its key is met. A key
            // missing from the JSON leaves the local at its default, while a key whose value is
            // null gives an Option that holds null. The checks after the loop depend on telling
            // these two cases apart.
            Talrara.Generated.Client.Option<ContractBasis?> contractBasis = default;
            Talrara.Generated.Client.Option<string?> ownerName = default;
            Talrara.Generated.Client.Option<string?> ownerPhone = default;
            Talrara.Generated.Client.Option<string?> builtAreaM2 = default;
            Talrara.Generated.Client.Option<List<CpAreaRule>?> areaRules = default;
            Talrara.Generated.Client.Option<CpFunding?> funding = default;
            Talrara.Generated.Client.Option<string?> receiptRequiredAbove = default;
            Talrara.Generated.Client.Option<CpApprovalMode?> approvalMode = default;
            Talrara.Generated.Client.Option<string?> approvalThreshold = default;
            Talrara.Generated.Client.Option<CpPeriod?> period = default;
            // Filled by JsonSerializer with the caller's options, so the PeriodAnchorFormat
            // property used by WriteProperties plays no part when reading.
            Talrara.Generated.Client.Option<DateOnly?> periodAnchor = default;
            Talrara.Generated.Client.Option<CpFeeTiming?> feeTiming = default;
            Talrara.Generated.Client.Option<CpOwnerDirectInBase?> ownerDirectInBase = default;
            Talrara.Generated.Client.Option<double?> ownerDirectFactor = default;
            Talrara.Generated.Client.Option<string?> gmp = default;
            Talrara.Generated.Client.Option<CpGmpScope?> gmpScope = default;
            Talrara.Generated.Client.Option<CpOverrunRule?> overrunRule = default;
            Talrara.Generated.Client.Option<double?> overrunOwnerShare = default;
            Talrara.Generated.Client.Option<string?> targetCost = default;
            Talrara.Generated.Client.Option<double?> savingEngineerShare = default;
            Talrara.Generated.Client.Option<double?> overrunEngineerShare = default;
            Talrara.Generated.Client.Option<bool?> feeFloorZero = default;
            Talrara.Generated.Client.Option<double?> priceCheckThreshold = default;
            Talrara.Generated.Client.Option<double?> reconciliationThreshold = default;
            Talrara.Generated.Client.Option<int?> agingDays = default;
            Talrara.Generated.Client.Option<string?> lowFloatThreshold = default;
            Talrara.Generated.Client.Option<string?> region = default;
            Talrara.Generated.Client.Option<string?> scopeText = default;
            Talrara.Generated.Client.Option<List<string>?> scopeExcluded = default;
            Talrara.Generated.Client.Option<CpFeeRuleDraft?> feeRule = default;
            Talrara.Generated.Client.Option<List<CpMilestoneDraft>?> milestones = default;
            Talrara.Generated.Client.Option<List<CpOwnedEquipment>?> ownedEquipment = default;

            // Each pass moves one token. If the input ends before the matching closing token, Read
            // returns false and the loop exits with whatever was collected so far.
            while (utf8JsonReader.Read())
            {
                // Only a closing brace at the starting depth ends the object. A nested object's
                // closing brace is one or more levels deeper, so it does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The same rule for a value that started as an array: only the EndArray at the
                // starting depth stops reading.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are this object's own keys. Tokens
                // inside the nested value of an unrecognised key still pass through the loop, but
                // they sit deeper, never match here, and are skipped that way.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The name is read before the reader moves on, because after the next Read the
                    // reader is on the value and no longer on the name.
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, so each case below starts
                    // on the value. The returned bool is not checked.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive. A key spelled OwnerName or ownername
                    // reaches the default branch and is ignored, whatever case setting the
                    // serializer options carry.
                    switch (localVarJsonPropertyName)
                    {
                        case "contractBasis":
                            // JsonSerializer.Deserialize consumes the whole value and leaves the
                            // reader on its last token. The loop's next Read then lands on the
                            // following key or on the closing brace.
                            contractBasis = new Talrara.Generated.Client.Option<ContractBasis?>(JsonSerializer.Deserialize<ContractBasis?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ownerName":
                            // GetString returns null for a JSON null, so an explicit null becomes
                            // a set Option holding null. A number or boolean token here makes
                            // GetString throw InvalidOperationException. The ! only silences the
                            // compiler's nullability warning.
                            ownerName = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ownerPhone":
                            ownerPhone = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "builtAreaM2":
                            builtAreaM2 = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "areaRules":
                            // The whole array is handed to JsonSerializer, so each CpAreaRule
                            // element goes through whatever converter the options supply for that
                            // type.
                            areaRules = new Talrara.Generated.Client.Option<List<CpAreaRule>?>(JsonSerializer.Deserialize<List<CpAreaRule>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "funding":
                            // A JSON null here deserializes to a set Option holding null, which
                            // the checks after the loop then reject.
                            funding = new Talrara.Generated.Client.Option<CpFunding?>(JsonSerializer.Deserialize<CpFunding?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "receiptRequiredAbove":
                            receiptRequiredAbove = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "approvalMode":
                            approvalMode = new Talrara.Generated.Client.Option<CpApprovalMode?>(JsonSerializer.Deserialize<CpApprovalMode?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "approvalThreshold":
                            approvalThreshold = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "period":
                            period = new Talrara.Generated.Client.Option<CpPeriod?>(JsonSerializer.Deserialize<CpPeriod?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "periodAnchor":
                            // Parsed by the DateOnly handling in the caller's options, not by
                            // PeriodAnchorFormat. A null token gives a set Option holding null,
                            // and no check below rejects it.
                            periodAnchor = new Talrara.Generated.Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "feeTiming":
                            feeTiming = new Talrara.Generated.Client.Option<CpFeeTiming?>(JsonSerializer.Deserialize<CpFeeTiming?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ownerDirectInBase":
                            ownerDirectInBase = new Talrara.Generated.Client.Option<CpOwnerDirectInBase?>(JsonSerializer.Deserialize<CpOwnerDirectInBase?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ownerDirectFactor":
                            // The token is tested for null first because GetDouble throws on a
                            // null token. For example 0.25 becomes 0.25, null becomes a set Option
                            // with null, and a quoted "0.25" makes GetDouble throw
                            // InvalidOperationException.
                            ownerDirectFactor = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "gmp":
                            gmp = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "gmpScope":
                            gmpScope = new Talrara.Generated.Client.Option<CpGmpScope?>(JsonSerializer.Deserialize<CpGmpScope?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "overrunRule":
                            overrunRule = new Talrara.Generated.Client.Option<CpOverrunRule?>(JsonSerializer.Deserialize<CpOverrunRule?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "overrunOwnerShare":
                            overrunOwnerShare = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "targetCost":
                            targetCost = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "savingEngineerShare":
                            savingEngineerShare = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "overrunEngineerShare":
                            overrunEngineerShare = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "feeFloorZero":
                            // GetBoolean accepts only the true and false tokens. A string such as
                            // "true" or a number such as 1 throws InvalidOperationException.
                            feeFloorZero = new Talrara.Generated.Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "priceCheckThreshold":
                            priceCheckThreshold = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "reconciliationThreshold":
                            reconciliationThreshold = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "agingDays":
                            // GetInt32 needs a whole number within int range. For example 30
                            // becomes 30, while 30.5 or 3000000000 throw FormatException.
                            agingDays = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lowFloatThreshold":
                            lowFloatThreshold = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "region":
                            region = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scopeText":
                            scopeText = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scopeExcluded":
                            // Elements are read through JsonSerializer, so a null element inside
                            // the array is left to the list deserialization. Only a null for the
                            // whole list is rejected below.
                            scopeExcluded = new Talrara.Generated.Client.Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "feeRule":
                            feeRule = new Talrara.Generated.Client.Option<CpFeeRuleDraft?>(JsonSerializer.Deserialize<CpFeeRuleDraft?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "milestones":
                            milestones = new Talrara.Generated.Client.Option<List<CpMilestoneDraft>?>(JsonSerializer.Deserialize<List<CpMilestoneDraft>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ownedEquipment":
                            ownedEquipment = new Talrara.Generated.Client.Option<List<CpOwnedEquipment>?>(JsonSerializer.Deserialize<List<CpOwnedEquipment>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // An unknown key is dropped without error. If its value is an object or
                        // array, the loop walks its tokens, and the depth check above keeps them
                        // from being read as keys.
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object has been consumed. A forbidden null is
            // therefore reported once the reader is already on the closing token, and a missing
            // key passes because its local was never replaced. If a key appears twice, only the
            // last value read is checked and kept.
            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new ArgumentNullException(nameof(contractBasis), "Property is not nullable for class CostPlusContractDraft.");

            if (areaRules.IsSet && areaRules.Value == null)
                throw new ArgumentNullException(nameof(areaRules), "Property is not nullable for class CostPlusContractDraft.");

            if (funding.IsSet && funding.Value == null)
                throw new ArgumentNullException(nameof(funding), "Property is not nullable for class CostPlusContractDraft.");

            if (approvalMode.IsSet && approvalMode.Value == null)
                throw new ArgumentNullException(nameof(approvalMode), "Property is not nullable for class CostPlusContractDraft.");

            if (period.IsSet && period.Value == null)
                throw new ArgumentNullException(nameof(period), "Property is not nullable for class CostPlusContractDraft.");

            if (feeTiming.IsSet && feeTiming.Value == null)
                throw new ArgumentNullException(nameof(feeTiming), "Property is not nullable for class CostPlusContractDraft.");

            if (ownerDirectInBase.IsSet && ownerDirectInBase.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectInBase), "Property is not nullable for class CostPlusContractDraft.");

            // Numeric and boolean properties are checked the same way. For example
            // "ownerDirectFactor": null fails here, while 0 passes.
            if (ownerDirectFactor.IsSet && ownerDirectFactor.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectFactor), "Property is not nullable for class CostPlusContractDraft.");

            if (gmpScope.IsSet && gmpScope.Value == null)
                throw new ArgumentNullException(nameof(gmpScope), "Property is not nullable for class CostPlusContractDraft.");

            if (overrunRule.IsSet && overrunRule.Value == null)
                throw new ArgumentNullException(nameof(overrunRule), "Property is not nullable for class CostPlusContractDraft.");

            if (overrunOwnerShare.IsSet && overrunOwnerShare.Value == null)
                throw new ArgumentNullException(nameof(overrunOwnerShare), "Property is not nullable for class CostPlusContractDraft.");

            if (savingEngineerShare.IsSet && savingEngineerShare.Value == null)
                throw new ArgumentNullException(nameof(savingEngineerShare), "Property is not nullable for class CostPlusContractDraft.");

            if (overrunEngineerShare.IsSet && overrunEngineerShare.Value == null)
                throw new ArgumentNullException(nameof(overrunEngineerShare), "Property is not nullable for class CostPlusContractDraft.");

            if (feeFloorZero.IsSet && feeFloorZero.Value == null)
                throw new ArgumentNullException(nameof(feeFloorZero), "Property is not nullable for class CostPlusContractDraft.");

            if (priceCheckThreshold.IsSet && priceCheckThreshold.Value == null)
                throw new ArgumentNullException(nameof(priceCheckThreshold), "Property is not nullable for class CostPlusContractDraft.");

            if (reconciliationThreshold.IsSet && reconciliationThreshold.Value == null)
                throw new ArgumentNullException(nameof(reconciliationThreshold), "Property is not nullable for class CostPlusContractDraft.");

            if (agingDays.IsSet && agingDays.Value == null)
                throw new ArgumentNullException(nameof(agingDays), "Property is not nullable for class CostPlusContractDraft.");

            // lowFloatThreshold and scopeText are the only string properties checked. ownerName,
            // ownerPhone, builtAreaM2, receiptRequiredAbove, approvalThreshold, gmp, targetCost
            // and region may keep an explicit null, and WriteProperties writes it back as null.
            if (lowFloatThreshold.IsSet && lowFloatThreshold.Value == null)
                throw new ArgumentNullException(nameof(lowFloatThreshold), "Property is not nullable for class CostPlusContractDraft.");

            if (scopeText.IsSet && scopeText.Value == null)
                throw new ArgumentNullException(nameof(scopeText), "Property is not nullable for class CostPlusContractDraft.");

            if (scopeExcluded.IsSet && scopeExcluded.Value == null)
                throw new ArgumentNullException(nameof(scopeExcluded), "Property is not nullable for class CostPlusContractDraft.");

            if (feeRule.IsSet && feeRule.Value == null)
                throw new ArgumentNullException(nameof(feeRule), "Property is not nullable for class CostPlusContractDraft.");

            if (milestones.IsSet && milestones.Value == null)
                throw new ArgumentNullException(nameof(milestones), "Property is not nullable for class CostPlusContractDraft.");

            if (ownedEquipment.IsSet && ownedEquipment.Value == null)
                throw new ArgumentNullException(nameof(ownedEquipment), "Property is not nullable for class CostPlusContractDraft.");

            // The Options are passed by position, so their order here must match the constructor's
            // parameter list. Adding or moving a property means changing both in the same order.
            return new CostPlusContractDraft(contractBasis, ownerName, ownerPhone, builtAreaM2, areaRules, funding, receiptRequiredAbove, approvalMode, approvalThreshold, period, periodAnchor, feeTiming, ownerDirectInBase, ownerDirectFactor, gmp, gmpScope, overrunRule, overrunOwnerShare, targetCost, savingEngineerShare, overrunEngineerShare, feeFloorZero, priceCheckThreshold, reconciliationThreshold, agingDays, lowFloatThreshold, region, scopeText, scopeExcluded, feeRule, milestones, ownedEquipment);
        }

        /// <summary>
        /// Serializes a <see cref="CostPlusContractDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costPlusContractDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostPlusContractDraft costPlusContractDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object is opened here and not in WriteProperties, so WriteProperties can also
            // add these keys to an object that a caller opened.
            writer.WriteStartObject();

            // An exception thrown inside WriteProperties leaves the writer with this object open
            // and not closed.
            WriteProperties(writer, costPlusContractDraft, jsonSerializerOptions);
            // Closes the object opened above. It is reached only if every property was written
            // without throwing.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostPlusContractDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costPlusContractDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostPlusContractDraft costPlusContractDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks all run before any property is written. Each property checked here is
            // written below with no null branch, so a set-but-null value is stopped here with
            // ArgumentNullException.
            if (costPlusContractDraft.AreaRulesOption.IsSet && costPlusContractDraft.AreaRules == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.AreaRules), "Property is required for class CostPlusContractDraft.");

            if (costPlusContractDraft.LowFloatThresholdOption.IsSet && costPlusContractDraft.LowFloatThreshold == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.LowFloatThreshold), "Property is required for class CostPlusContractDraft.");

            if (costPlusContractDraft.ScopeTextOption.IsSet && costPlusContractDraft.ScopeText == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.ScopeText), "Property is required for class CostPlusContractDraft.");

            if (costPlusContractDraft.ScopeExcludedOption.IsSet && costPlusContractDraft.ScopeExcluded == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.ScopeExcluded), "Property is required for class CostPlusContractDraft.");

            if (costPlusContractDraft.FeeRuleOption.IsSet && costPlusContractDraft.FeeRule == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.FeeRule), "Property is required for class CostPlusContractDraft.");

            if (costPlusContractDraft.MilestonesOption.IsSet && costPlusContractDraft.Milestones == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.Milestones), "Property is required for class CostPlusContractDraft.");

            if (costPlusContractDraft.OwnedEquipmentOption.IsSet && costPlusContractDraft.OwnedEquipment == null)
                throw new ArgumentNullException(nameof(costPlusContractDraft.OwnedEquipment), "Property is required for class CostPlusContractDraft.");

            // Output keys follow this fixed order of blocks, whatever the order was in the JSON
            // that was read. Only properties whose Option is set are written at all.
            if (costPlusContractDraft.ContractBasisOption.IsSet)
            {
                // The value converter turns the ContractBasis value into its JSON string. There is
                // no WriteNull branch because Read refuses null for this property.
                var contractBasisRawValue = ContractBasisValueConverter.ToJsonValue(costPlusContractDraft.ContractBasis!.Value);
                writer.WriteString("contractBasis", contractBasisRawValue);
            }

            if (costPlusContractDraft.OwnerNameOption.IsSet)
            {
                // A set Option holding null is written as an explicit null, and an unset one is
                // left out. A draft that Read produced therefore writes back null where the input
                // had null and no key where the input had none.
                if (costPlusContractDraft.OwnerNameOption.Value != null)
                    writer.WriteString("ownerName", costPlusContractDraft.OwnerName);
                else
                    writer.WriteNull("ownerName");
            }

            if (costPlusContractDraft.OwnerPhoneOption.IsSet)
            {
                if (costPlusContractDraft.OwnerPhoneOption.Value != null)
                    writer.WriteString("ownerPhone", costPlusContractDraft.OwnerPhone);
                else
                    writer.WriteNull("ownerPhone");
            }

            if (costPlusContractDraft.BuiltAreaM2Option.IsSet)
            {
                if (costPlusContractDraft.BuiltAreaM2Option.Value != null)
                    writer.WriteString("builtAreaM2", costPlusContractDraft.BuiltAreaM2);
                else
                    writer.WriteNull("builtAreaM2");
            }

            // The list goes through JsonSerializer with the caller's options, so each CpAreaRule
            // is written by the same converter set that reads it. The null case was rejected at
            // the top of this method.
            if (costPlusContractDraft.AreaRulesOption.IsSet)
            {
                writer.WritePropertyName("areaRules");
                JsonSerializer.Serialize(writer, costPlusContractDraft.AreaRules, jsonSerializerOptions);
            }

            if (costPlusContractDraft.FundingOption.IsSet)
            {
                // Written as a plain string taken from CpFundingValueConverter rather than through
                // JsonSerializer, so changes to the serializer options do not affect this value.
                var fundingRawValue = CpFundingValueConverter.ToJsonValue(costPlusContractDraft.Funding!.Value);
                writer.WriteString("funding", fundingRawValue);
            }

            if (costPlusContractDraft.ReceiptRequiredAboveOption.IsSet)
            {
                if (costPlusContractDraft.ReceiptRequiredAboveOption.Value != null)
                    writer.WriteString("receiptRequiredAbove", costPlusContractDraft.ReceiptRequiredAbove);
                else
                    writer.WriteNull("receiptRequiredAbove");
            }

            if (costPlusContractDraft.ApprovalModeOption.IsSet)
            {
                var approvalModeRawValue = CpApprovalModeValueConverter.ToJsonValue(costPlusContractDraft.ApprovalMode!.Value);
                writer.WriteString("approvalMode", approvalModeRawValue);
            }

            if (costPlusContractDraft.ApprovalThresholdOption.IsSet)
            {
                if (costPlusContractDraft.ApprovalThresholdOption.Value != null)
                    writer.WriteString("approvalThreshold", costPlusContractDraft.ApprovalThreshold);
                else
                    writer.WriteNull("approvalThreshold");
            }

            if (costPlusContractDraft.PeriodOption.IsSet)
            {
                var periodRawValue = CpPeriodValueConverter.ToJsonValue(costPlusContractDraft.Period!.Value);
                writer.WriteString("period", periodRawValue);
            }

            if (costPlusContractDraft.PeriodAnchorOption.IsSet)
            {
                // PeriodAnchorFormat gives a four-digit year, a two-digit month and a two-digit
                // day joined by literal hyphens. The invariant culture keeps digits and separators
                // the same on every machine. Nothing in this class assigns the property after its
                // initializer.
                if (costPlusContractDraft.PeriodAnchorOption.Value != null)
                    writer.WriteString("periodAnchor", costPlusContractDraft.PeriodAnchorOption.Value.Value.ToString(PeriodAnchorFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("periodAnchor");
            }

            if (costPlusContractDraft.FeeTimingOption.IsSet)
            {
                var feeTimingRawValue = CpFeeTimingValueConverter.ToJsonValue(costPlusContractDraft.FeeTiming!.Value);
                writer.WriteString("feeTiming", feeTimingRawValue);
            }

            if (costPlusContractDraft.OwnerDirectInBaseOption.IsSet)
            {
                var ownerDirectInBaseRawValue = CpOwnerDirectInBaseValueConverter.ToJsonValue(costPlusContractDraft.OwnerDirectInBase!.Value);
                writer.WriteString("ownerDirectInBase", ownerDirectInBaseRawValue);
            }

            // There is no null branch. If the Option is set but holds null, the .Value of the
            // nullable double throws InvalidOperationException. Utf8JsonWriter also refuses NaN
            // and infinity with ArgumentException.
            if (costPlusContractDraft.OwnerDirectFactorOption.IsSet)
                writer.WriteNumber("ownerDirectFactor", costPlusContractDraft.OwnerDirectFactorOption.Value!.Value);

            if (costPlusContractDraft.GmpOption.IsSet)
            {
                if (costPlusContractDraft.GmpOption.Value != null)
                    writer.WriteString("gmp", costPlusContractDraft.Gmp);
                else
                    writer.WriteNull("gmp");
            }

            if (costPlusContractDraft.GmpScopeOption.IsSet)
            {
                // Same pattern as the other converted values: the GmpScope value becomes a string
                // through its own converter and is written with no null branch.
                var gmpScopeRawValue = CpGmpScopeValueConverter.ToJsonValue(costPlusContractDraft.GmpScope!.Value);
                writer.WriteString("gmpScope", gmpScopeRawValue);
            }

            if (costPlusContractDraft.OverrunRuleOption.IsSet)
            {
                var overrunRuleRawValue = CpOverrunRuleValueConverter.ToJsonValue(costPlusContractDraft.OverrunRule!.Value);
                writer.WriteString("overrunRule", overrunRuleRawValue);
            }

            // Written as a raw JSON number. For example a share of 0.5 is written as 0.5, not as a
            // string.
            if (costPlusContractDraft.OverrunOwnerShareOption.IsSet)
                writer.WriteNumber("overrunOwnerShare", costPlusContractDraft.OverrunOwnerShareOption.Value!.Value);

            if (costPlusContractDraft.TargetCostOption.IsSet)
            {
                if (costPlusContractDraft.TargetCostOption.Value != null)
                    writer.WriteString("targetCost", costPlusContractDraft.TargetCost);
                else
                    writer.WriteNull("targetCost");
            }

            // Same number handling as overrunOwnerShare. A set Option holding null fails at
            // .Value.
            if (costPlusContractDraft.SavingEngineerShareOption.IsSet)
                writer.WriteNumber("savingEngineerShare", costPlusContractDraft.SavingEngineerShareOption.Value!.Value);

            if (costPlusContractDraft.OverrunEngineerShareOption.IsSet)
                writer.WriteNumber("overrunEngineerShare", costPlusContractDraft.OverrunEngineerShareOption.Value!.Value);

            // A set Option holding null throws InvalidOperationException at .Value, just as the
            // numeric properties do.
            if (costPlusContractDraft.FeeFloorZeroOption.IsSet)
                writer.WriteBoolean("feeFloorZero", costPlusContractDraft.FeeFloorZeroOption.Value!.Value);

            if (costPlusContractDraft.PriceCheckThresholdOption.IsSet)
                writer.WriteNumber("priceCheckThreshold", costPlusContractDraft.PriceCheckThresholdOption.Value!.Value);

            if (costPlusContractDraft.ReconciliationThresholdOption.IsSet)
                writer.WriteNumber("reconciliationThreshold", costPlusContractDraft.ReconciliationThresholdOption.Value!.Value);

            // Written as an integer, which the GetInt32 call in Read accepts again when the JSON
            // is read back.
            if (costPlusContractDraft.AgingDaysOption.IsSet)
                writer.WriteNumber("agingDays", costPlusContractDraft.AgingDaysOption.Value!.Value);

            // WriteString is safe from null here only because of the check at the top of this
            // method.
            if (costPlusContractDraft.LowFloatThresholdOption.IsSet)
                writer.WriteString("lowFloatThreshold", costPlusContractDraft.LowFloatThreshold);

            // region may carry an explicit null, as on the read side, so it keeps the WriteNull
            // branch.
            if (costPlusContractDraft.RegionOption.IsSet)
            {
                if (costPlusContractDraft.RegionOption.Value != null)
                    writer.WriteString("region", costPlusContractDraft.Region);
                else
                    writer.WriteNull("region");
            }

            // Like lowFloatThreshold, this depends on the earlier null check instead of having its
            // own WriteNull branch.
            if (costPlusContractDraft.ScopeTextOption.IsSet)
                writer.WriteString("scopeText", costPlusContractDraft.ScopeText);

            // Each string element goes through JsonSerializer, so the caller's options decide how
            // it is escaped.
            if (costPlusContractDraft.ScopeExcludedOption.IsSet)
            {
                writer.WritePropertyName("scopeExcluded");
                JsonSerializer.Serialize(writer, costPlusContractDraft.ScopeExcluded, jsonSerializerOptions);
            }
            // The nested draft object is written by whatever converter the options supply for
            // CpFeeRuleDraft.
            if (costPlusContractDraft.FeeRuleOption.IsSet)
            {
                writer.WritePropertyName("feeRule");
                JsonSerializer.Serialize(writer, costPlusContractDraft.FeeRule, jsonSerializerOptions);
            }
            // An empty list is written as an empty array; only a null list is refused at the top
            // of this method.
            if (costPlusContractDraft.MilestonesOption.IsSet)
            {
                writer.WritePropertyName("milestones");
                JsonSerializer.Serialize(writer, costPlusContractDraft.Milestones, jsonSerializerOptions);
            }
            // Last key written. Closing the object is left to Write or to whichever caller opened
            // it.
            if (costPlusContractDraft.OwnedEquipmentOption.IsSet)
            {
                writer.WritePropertyName("ownedEquipment");
                JsonSerializer.Serialize(writer, costPlusContractDraft.OwnedEquipment, jsonSerializerOptions);
            }
        }
    }
}
