/*
 * Converts CostPlusContract to and from JSON with System.Text.Json, reading property by property
 * into Option holders and writing one flat object. Read walks the tokens of a single object and
 * fills one Option for each known property name. It then validates in two passes: every property
 * except updatedAt must appear, and a subset must also be non-null, before all values go to the
 * CostPlusContract constructor. Write opens an object and hands off to WriteProperties, which
 * rejects null reference members, turns enum-like members into strings through their
 * ValueConverter classes, passes lists and feeRule to JsonSerializer and writes explicit nulls for
 * the nullable members. The two date members are written with the format strings in
 * PeriodAnchorFormat and UpdatedAtFormat, whose setters are private, so in this code they keep
 * their defaults.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostPlusContract" />
    /// </summary>
    public class CostPlusContractJsonConverter : JsonConverter<CostPlusContract>
    {
        /// <summary>
        /// The format to use to serialize PeriodAnchor
        /// </summary>
        public string PeriodAnchorFormat { get; private set; } = "yyyy'-'MM'-'dd";
        
        /// <summary>
        /// The format to use to serialize UpdatedAt
        /// </summary>
        public string UpdatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        
        /// <summary>
        /// Returns a CostPlusContract from Json
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CostPlusContract Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the reference point for the whole loop. Properties
            // of this object sit exactly one level deeper, and the matching closing token returns
            // to this depth, so nested objects and arrays inside values never end the loop early
            // and are never mistaken for top-level properties.
            int currentDepth = utf8JsonReader.CurrentDepth;
    
            // Only a value that opens an object or an array is accepted; a bare string, number or
            // null at this position throws JsonException before any state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
    
            // Kept so the loop knows whether to stop at EndObject or EndArray. For an array start,
            // the property names of element objects sit two levels deeper, so none is matched, no
            // Option is set, and the first presence check below throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
    
            // Each property gets an Option that starts unset, so the code can tell a property that
            // never appeared from one that appeared with a JSON null; the two validation passes
            // after the loop depend on that difference.
            Option<string?> projectId = default;
            Option<ContractBasis?> contractBasis = default;
            Option<bool?> configured = default;
            Option<bool?> basisLocked = default;
            Option<List<CpAreaRule>?> areaRules = default;
            Option<CpFunding?> funding = default;
            Option<CpApprovalMode?> approvalMode = default;
            Option<CpPeriod?> period = default;
            Option<CpFeeTiming?> feeTiming = default;
            Option<CpOwnerDirectInBase?> ownerDirectInBase = default;
            Option<double?> ownerDirectFactor = default;
            Option<CpGmpScope?> gmpScope = default;
            Option<CpOverrunRule?> overrunRule = default;
            Option<double?> overrunOwnerShare = default;
            Option<double?> savingEngineerShare = default;
            Option<double?> overrunEngineerShare = default;
            Option<bool?> feeFloorZero = default;
            Option<double?> priceCheckThreshold = default;
            Option<double?> reconciliationThreshold = default;
            Option<int?> agingDays = default;
            Option<string?> lowFloatThreshold = default;
            Option<string?> scopeText = default;
            Option<List<string>?> scopeExcluded = default;
            Option<List<CpMilestone>?> milestones = default;
            Option<List<CpOwnedEquipment>?> ownedEquipment = default;
            Option<bool?> mayEdit = default;
            Option<string?> ownerName = default;
            Option<string?> ownerPhone = default;
            Option<string?> builtAreaM2 = default;
            Option<string?> receiptRequiredAbove = default;
            Option<string?> approvalThreshold = default;
            Option<DateOnly?> periodAnchor = default;
            Option<string?> gmp = default;
            Option<string?> targetCost = default;
            Option<string?> region = default;
            Option<CpFeeRule?> feeRule = default;
            Option<DateTimeOffset?> updatedAt = default;
    
            // Each Read advances one token; the loop normally ends at this object's own closing
            // token through one of the two breaks below.
            while (utf8JsonReader.Read())
            {
                // The end token and the starting depth must both match: the EndObject of a nested
                // value, such as feeRule or a list element, is deeper than currentDepth and so
                // passes through without ending the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
    
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
    
                // Property names more than one level down belong to nested values. Ignoring them
                // here is also how the values of unknown properties are skipped, because the loop
                // keeps reading through their tokens until it is back at this depth.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // Names are matched case-sensitively by the switch, so "ProjectId" matches no
                    // case and falls through to default.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the name onto the first token of its value. Primitive
                    // cases read that token directly, while JsonSerializer.Deserialize consumes a
                    // whole object or array and leaves the reader on its last token, so the next
                    // Read in the loop lands on the following property.
                    utf8JsonReader.Read();
    
                    // If a name appears twice, the later assignment replaces the earlier Option,
                    // so the last occurrence wins.
                    switch (propertyName)
                    {
                        case "projectId":
                            // GetString returns null for a JSON null, which sets the Option with a
                            // null value. A number or boolean token makes GetString throw, so
                            // numeric-looking members such as gmp or builtAreaM2 must arrive as
                            // JSON strings.
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contractBasis":
                            // Enum-like members are read through JsonSerializer with the caller's
                            // options, so the converter those options supply for ContractBasis
                            // decides which strings are accepted.
                            contractBasis = new Option<ContractBasis?>(JsonSerializer.Deserialize<ContractBasis?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "configured":
                            // A JSON null becomes a set Option holding null rather than an unset
                            // one; GetBoolean throws for any token other than true or false.
                            configured = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "basisLocked":
                            basisLocked = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "areaRules":
                            // A JSON null for the list deserializes to a null list, which sets the
                            // Option. The second validation pass then rejects it, while an empty
                            // array yields an empty list and is accepted.
                            areaRules = new Option<List<CpAreaRule>?>(JsonSerializer.Deserialize<List<CpAreaRule>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "funding":
                            funding = new Option<CpFunding?>(JsonSerializer.Deserialize<CpFunding?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "approvalMode":
                            approvalMode = new Option<CpApprovalMode?>(JsonSerializer.Deserialize<CpApprovalMode?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "period":
                            period = new Option<CpPeriod?>(JsonSerializer.Deserialize<CpPeriod?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "feeTiming":
                            feeTiming = new Option<CpFeeTiming?>(JsonSerializer.Deserialize<CpFeeTiming?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "ownerDirectInBase":
                            ownerDirectInBase = new Option<CpOwnerDirectInBase?>(JsonSerializer.Deserialize<CpOwnerDirectInBase?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "ownerDirectFactor":
                            // Uses the same null handling as the booleans. GetDouble needs a
                            // number token, so a quoted "0.5" throws instead of being parsed.
                            ownerDirectFactor = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "gmpScope":
                            gmpScope = new Option<CpGmpScope?>(JsonSerializer.Deserialize<CpGmpScope?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "overrunRule":
                            overrunRule = new Option<CpOverrunRule?>(JsonSerializer.Deserialize<CpOverrunRule?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "overrunOwnerShare":
                            overrunOwnerShare = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "savingEngineerShare":
                            savingEngineerShare = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "overrunEngineerShare":
                            overrunEngineerShare = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "feeFloorZero":
                            feeFloorZero = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "priceCheckThreshold":
                            priceCheckThreshold = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "reconciliationThreshold":
                            reconciliationThreshold = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "agingDays":
                            // GetInt32 needs an integer that fits in 32 bits; a value such as 3.5
                            // or 3000000000 throws rather than being rounded or clamped.
                            agingDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lowFloatThreshold":
                            lowFloatThreshold = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scopeText":
                            scopeText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scopeExcluded":
                            scopeExcluded = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "milestones":
                            milestones = new Option<List<CpMilestone>?>(JsonSerializer.Deserialize<List<CpMilestone>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "ownedEquipment":
                            ownedEquipment = new Option<List<CpOwnedEquipment>?>(JsonSerializer.Deserialize<List<CpOwnedEquipment>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "mayEdit":
                            mayEdit = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "ownerName":
                            ownerName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ownerPhone":
                            ownerPhone = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "builtAreaM2":
                            builtAreaM2 = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "receiptRequiredAbove":
                            receiptRequiredAbove = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "approvalThreshold":
                            approvalThreshold = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "periodAnchor":
                            // Write formats periodAnchor with PeriodAnchorFormat, but reading goes
                            // through JsonSerializer, so the text accepted here is decided by the
                            // DateOnly handling in the caller's options.
                            periodAnchor = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "gmp":
                            gmp = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "targetCost":
                            targetCost = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "region":
                            region = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feeRule":
                            feeRule = new Option<CpFeeRule?>(JsonSerializer.Deserialize<CpFeeRule?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "updatedAt":
                            // Deserialized as a non-nullable DateTimeOffset and then wrapped, so
                            // once this case runs the Option holds an actual value.
                            updatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored. The reader already sits on their first value
                        // token, and the loop walks through any nested tokens because of the depth
                        // check above.
                        default:
                            break;
                    }
                }
            }
    
            // First pass: every member except updatedAt must have appeared in the JSON, even if
            // only as null. For example, an object with no "region" throws ArgumentException
            // naming region, while one with "region": null passes this pass. A missing property
            // therefore surfaces as ArgumentException, not JsonException.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(projectId));
    
            if (!contractBasis.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(contractBasis));
    
            if (!configured.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(configured));
    
            if (!basisLocked.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(basisLocked));
    
            if (!areaRules.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(areaRules));
    
            if (!funding.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(funding));
    
            if (!approvalMode.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(approvalMode));
    
            if (!period.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(period));
    
            if (!feeTiming.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(feeTiming));
    
            if (!ownerDirectInBase.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(ownerDirectInBase));
    
            if (!ownerDirectFactor.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(ownerDirectFactor));
    
            if (!gmpScope.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(gmpScope));
    
            if (!overrunRule.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(overrunRule));
    
            if (!overrunOwnerShare.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(overrunOwnerShare));
    
            if (!savingEngineerShare.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(savingEngineerShare));
    
            if (!overrunEngineerShare.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(overrunEngineerShare));
    
            if (!feeFloorZero.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(feeFloorZero));
    
            if (!priceCheckThreshold.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(priceCheckThreshold));
    
            if (!reconciliationThreshold.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(reconciliationThreshold));
    
            if (!agingDays.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(agingDays));
    
            if (!lowFloatThreshold.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(lowFloatThreshold));
    
            if (!scopeText.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(scopeText));
    
            if (!scopeExcluded.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(scopeExcluded));
    
            if (!milestones.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(milestones));
    
            if (!ownedEquipment.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(ownedEquipment));
    
            if (!mayEdit.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(mayEdit));
    
            if (!ownerName.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(ownerName));
    
            if (!ownerPhone.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(ownerPhone));
    
            if (!builtAreaM2.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(builtAreaM2));
    
            if (!receiptRequiredAbove.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(receiptRequiredAbove));
    
            if (!approvalThreshold.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(approvalThreshold));
    
            if (!periodAnchor.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(periodAnchor));
    
            if (!gmp.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(gmp));
    
            if (!targetCost.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(targetCost));
    
            if (!region.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(region));
    
            if (!feeRule.IsSet)
                throw new ArgumentException("Property is required for class CostPlusContract.", nameof(feeRule));
    
            // Second pass, run only after all presence checks: members the constructor takes as
            // non-null must not be null. The ten members from ownerName through feeRule must
            // appear but are not checked here, so null is accepted for them. For example, "gmp":
            // null passes while "configured": null throws ArgumentNullException naming configured.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class CostPlusContract.");
    
            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new ArgumentNullException(nameof(contractBasis), "Property is not nullable for class CostPlusContract.");
    
            if (configured.IsSet && configured.Value == null)
                throw new ArgumentNullException(nameof(configured), "Property is not nullable for class CostPlusContract.");
    
            if (basisLocked.IsSet && basisLocked.Value == null)
                throw new ArgumentNullException(nameof(basisLocked), "Property is not nullable for class CostPlusContract.");
    
            if (areaRules.IsSet && areaRules.Value == null)
                throw new ArgumentNullException(nameof(areaRules), "Property is not nullable for class CostPlusContract.");
    
            if (funding.IsSet && funding.Value == null)
                throw new ArgumentNullException(nameof(funding), "Property is not nullable for class CostPlusContract.");
    
            if (approvalMode.IsSet && approvalMode.Value == null)
                throw new ArgumentNullException(nameof(approvalMode), "Property is not nullable for class CostPlusContract.");
    
            if (period.IsSet && period.Value == null)
                throw new ArgumentNullException(nameof(period), "Property is not nullable for class CostPlusContract.");
    
            if (feeTiming.IsSet && feeTiming.Value == null)
                throw new ArgumentNullException(nameof(feeTiming), "Property is not nullable for class CostPlusContract.");
    
            if (ownerDirectInBase.IsSet && ownerDirectInBase.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectInBase), "Property is not nullable for class CostPlusContract.");
    
            if (ownerDirectFactor.IsSet && ownerDirectFactor.Value == null)
                throw new ArgumentNullException(nameof(ownerDirectFactor), "Property is not nullable for class CostPlusContract.");
    
            if (gmpScope.IsSet && gmpScope.Value == null)
                throw new ArgumentNullException(nameof(gmpScope), "Property is not nullable for class CostPlusContract.");
    
            if (overrunRule.IsSet && overrunRule.Value == null)
                throw new ArgumentNullException(nameof(overrunRule), "Property is not nullable for class CostPlusContract.");
    
            if (overrunOwnerShare.IsSet && overrunOwnerShare.Value == null)
                throw new ArgumentNullException(nameof(overrunOwnerShare), "Property is not nullable for class CostPlusContract.");
    
            if (savingEngineerShare.IsSet && savingEngineerShare.Value == null)
                throw new ArgumentNullException(nameof(savingEngineerShare), "Property is not nullable for class CostPlusContract.");
    
            if (overrunEngineerShare.IsSet && overrunEngineerShare.Value == null)
                throw new ArgumentNullException(nameof(overrunEngineerShare), "Property is not nullable for class CostPlusContract.");
    
            if (feeFloorZero.IsSet && feeFloorZero.Value == null)
                throw new ArgumentNullException(nameof(feeFloorZero), "Property is not nullable for class CostPlusContract.");
    
            if (priceCheckThreshold.IsSet && priceCheckThreshold.Value == null)
                throw new ArgumentNullException(nameof(priceCheckThreshold), "Property is not nullable for class CostPlusContract.");
    
            if (reconciliationThreshold.IsSet && reconciliationThreshold.Value == null)
                throw new ArgumentNullException(nameof(reconciliationThreshold), "Property is not nullable for class CostPlusContract.");
    
            if (agingDays.IsSet && agingDays.Value == null)
                throw new ArgumentNullException(nameof(agingDays), "Property is not nullable for class CostPlusContract.");
    
            if (lowFloatThreshold.IsSet && lowFloatThreshold.Value == null)
                throw new ArgumentNullException(nameof(lowFloatThreshold), "Property is not nullable for class CostPlusContract.");
    
            if (scopeText.IsSet && scopeText.Value == null)
                throw new ArgumentNullException(nameof(scopeText), "Property is not nullable for class CostPlusContract.");
    
            if (scopeExcluded.IsSet && scopeExcluded.Value == null)
                throw new ArgumentNullException(nameof(scopeExcluded), "Property is not nullable for class CostPlusContract.");
    
            if (milestones.IsSet && milestones.Value == null)
                throw new ArgumentNullException(nameof(milestones), "Property is not nullable for class CostPlusContract.");
    
            if (ownedEquipment.IsSet && ownedEquipment.Value == null)
                throw new ArgumentNullException(nameof(ownedEquipment), "Property is not nullable for class CostPlusContract.");
    
            if (mayEdit.IsSet && mayEdit.Value == null)
                throw new ArgumentNullException(nameof(mayEdit), "Property is not nullable for class CostPlusContract.");
    
            // updatedAt is the one optional member, so this check applies only when it was
            // present.
            if (updatedAt.IsSet && updatedAt.Value == null)
                throw new ArgumentNullException(nameof(updatedAt), "Property is not nullable for class CostPlusContract.");
    
            // Arguments follow the constructor's parameter order, so reordering either side would
            // silently swap same-typed values such as the double shares or the string thresholds.
            // For the doubly unwrapped members, the first .Value opens the Option and the second
            // the nullable; neither can meet null because of the checks above. The ten nullable
            // members pass with one .Value, and updatedAt passes as its whole Option, whose
            // presence WriteProperties later checks through UpdatedAtOption.IsSet.
            return new CostPlusContract(projectId.Value!, contractBasis.Value!.Value!, configured.Value!.Value!, basisLocked.Value!.Value!, areaRules.Value!, funding.Value!.Value!, approvalMode.Value!.Value!, period.Value!.Value!, feeTiming.Value!.Value!, ownerDirectInBase.Value!.Value!, ownerDirectFactor.Value!.Value!, gmpScope.Value!.Value!, overrunRule.Value!.Value!, overrunOwnerShare.Value!.Value!, savingEngineerShare.Value!.Value!, overrunEngineerShare.Value!.Value!, feeFloorZero.Value!.Value!, priceCheckThreshold.Value!.Value!, reconciliationThreshold.Value!.Value!, agingDays.Value!.Value!, lowFloatThreshold.Value!, scopeText.Value!, scopeExcluded.Value!, milestones.Value!, ownedEquipment.Value!, mayEdit.Value!.Value!, ownerName.Value!, ownerPhone.Value!, builtAreaM2.Value!, receiptRequiredAbove.Value!, approvalThreshold.Value!, periodAnchor.Value!, gmp.Value!, targetCost.Value!, region.Value!, feeRule.Value!, updatedAt);
        }
    
        /// <summary>
        /// Serializes a CostPlusContract as JSON
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costPlusContract"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public override void Write(Utf8JsonWriter writer, CostPlusContract costPlusContract, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces while WriteProperties writes only name-value
            // pairs, so WriteProperties can also emit these properties into an object that a
            // caller has already opened.
            writer.WriteStartObject();
    
            WriteProperties(writer, costPlusContract, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes the properties of CostPlusContract
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costPlusContract"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostPlusContract costPlusContract, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every reference-typed required member is checked before the first property is
            // written, so a null ProjectId or a null list throws before any name-value pair
            // reaches the writer.
            if (costPlusContract.ProjectId == null)
                throw new ArgumentNullException(nameof(costPlusContract.ProjectId), "Property is required for class CostPlusContract.");
    
            if (costPlusContract.AreaRules == null)
                throw new ArgumentNullException(nameof(costPlusContract.AreaRules), "Property is required for class CostPlusContract.");
    
            if (costPlusContract.LowFloatThreshold == null)
                throw new ArgumentNullException(nameof(costPlusContract.LowFloatThreshold), "Property is required for class CostPlusContract.");
    
            if (costPlusContract.ScopeText == null)
                throw new ArgumentNullException(nameof(costPlusContract.ScopeText), "Property is required for class CostPlusContract.");
    
            if (costPlusContract.ScopeExcluded == null)
                throw new ArgumentNullException(nameof(costPlusContract.ScopeExcluded), "Property is required for class CostPlusContract.");
    
            if (costPlusContract.Milestones == null)
                throw new ArgumentNullException(nameof(costPlusContract.Milestones), "Property is required for class CostPlusContract.");
    
            if (costPlusContract.OwnedEquipment == null)
                throw new ArgumentNullException(nameof(costPlusContract.OwnedEquipment), "Property is required for class CostPlusContract.");
    
            // Property names are written as literal camelCase strings, so a naming policy in the
            // options has no effect on these top-level names; they match the case-sensitive names
            // Read expects.
            writer.WriteString("projectId", costPlusContract.ProjectId);
    
            // Enum-like members become JSON strings through the matching ValueConverter, not
            // through JsonSerializer, while Read parses them back through JsonSerializer and the
            // options. Both paths must agree on the same strings for a value to survive a round
            // trip.
            var contractBasisRawValue = ContractBasisValueConverter.ToJsonValue(costPlusContract.ContractBasis);
            writer.WriteString("contractBasis", contractBasisRawValue);
            writer.WriteBoolean("configured", costPlusContract.Configured);
    
            writer.WriteBoolean("basisLocked", costPlusContract.BasisLocked);
            // Lists are written by JsonSerializer with the caller's options, so the element types'
            // converters shape the nested arrays. An empty list is written as [] and is distinct
            // from the null rejected above.
            writer.WritePropertyName("areaRules");
            JsonSerializer.Serialize(writer, costPlusContract.AreaRules, jsonSerializerOptions);
            var fundingRawValue = CpFundingValueConverter.ToJsonValue(costPlusContract.Funding);
            writer.WriteString("funding", fundingRawValue);
            var approvalModeRawValue = CpApprovalModeValueConverter.ToJsonValue(costPlusContract.ApprovalMode);
            writer.WriteString("approvalMode", approvalModeRawValue);
            var periodRawValue = CpPeriodValueConverter.ToJsonValue(costPlusContract.Period);
            writer.WriteString("period", periodRawValue);
            var feeTimingRawValue = CpFeeTimingValueConverter.ToJsonValue(costPlusContract.FeeTiming);
            writer.WriteString("feeTiming", feeTimingRawValue);
            var ownerDirectInBaseRawValue = CpOwnerDirectInBaseValueConverter.ToJsonValue(costPlusContract.OwnerDirectInBase);
            writer.WriteString("ownerDirectInBase", ownerDirectInBaseRawValue);
            // Doubles are written as JSON numbers, matching GetDouble in Read; NaN or infinity
            // have no JSON number form and make WriteNumber throw.
            writer.WriteNumber("ownerDirectFactor", costPlusContract.OwnerDirectFactor);
    
            var gmpScopeRawValue = CpGmpScopeValueConverter.ToJsonValue(costPlusContract.GmpScope);
            writer.WriteString("gmpScope", gmpScopeRawValue);
            var overrunRuleRawValue = CpOverrunRuleValueConverter.ToJsonValue(costPlusContract.OverrunRule);
            writer.WriteString("overrunRule", overrunRuleRawValue);
            writer.WriteNumber("overrunOwnerShare", costPlusContract.OverrunOwnerShare);
    
            writer.WriteNumber("savingEngineerShare", costPlusContract.SavingEngineerShare);
    
            writer.WriteNumber("overrunEngineerShare", costPlusContract.OverrunEngineerShare);
    
            writer.WriteBoolean("feeFloorZero", costPlusContract.FeeFloorZero);
    
            writer.WriteNumber("priceCheckThreshold", costPlusContract.PriceCheckThreshold);
    
            writer.WriteNumber("reconciliationThreshold", costPlusContract.ReconciliationThreshold);
    
            // Written as a JSON integer, which Read reads back with GetInt32.
            writer.WriteNumber("agingDays", costPlusContract.AgingDays);
    
            // These thresholds are strings on the model, so they are written quoted, the only form
            // GetString in Read accepts for them.
            writer.WriteString("lowFloatThreshold", costPlusContract.LowFloatThreshold);
    
            writer.WriteString("scopeText", costPlusContract.ScopeText);
    
            // Unlike areaRules and the other lists, scopeExcluded holds plain strings, so it
            // becomes a JSON array of strings with no model converter involved.
            writer.WritePropertyName("scopeExcluded");
            JsonSerializer.Serialize(writer, costPlusContract.ScopeExcluded, jsonSerializerOptions);
            writer.WritePropertyName("milestones");
            JsonSerializer.Serialize(writer, costPlusContract.Milestones, jsonSerializerOptions);
            writer.WritePropertyName("ownedEquipment");
            JsonSerializer.Serialize(writer, costPlusContract.OwnedEquipment, jsonSerializerOptions);
            writer.WriteBoolean("mayEdit", costPlusContract.MayEdit);
    
            // Nullable members are written as an explicit JSON null rather than left out, because
            // Read requires every one of them to be present; omitting them would make this output
            // fail Read's first validation pass.
            if (costPlusContract.OwnerName != null)
                writer.WriteString("ownerName", costPlusContract.OwnerName);
            else
                writer.WriteNull("ownerName");
    
            if (costPlusContract.OwnerPhone != null)
                writer.WriteString("ownerPhone", costPlusContract.OwnerPhone);
            else
                writer.WriteNull("ownerPhone");
    
            if (costPlusContract.BuiltAreaM2 != null)
                writer.WriteString("builtAreaM2", costPlusContract.BuiltAreaM2);
            else
                writer.WriteNull("builtAreaM2");
    
            if (costPlusContract.ReceiptRequiredAbove != null)
                writer.WriteString("receiptRequiredAbove", costPlusContract.ReceiptRequiredAbove);
            else
                writer.WriteNull("receiptRequiredAbove");
    
            if (costPlusContract.ApprovalThreshold != null)
                writer.WriteString("approvalThreshold", costPlusContract.ApprovalThreshold);
            else
                writer.WriteNull("approvalThreshold");
    
            // Written with PeriodAnchorFormat in the invariant culture: a four-digit year,
            // two-digit month and two-digit day joined by hyphens, whatever the machine's locale.
            // The quoted hyphens in the format are literal separators.
            if (costPlusContract.PeriodAnchor != null)
                writer.WriteString("periodAnchor", costPlusContract.PeriodAnchor.Value.ToString(PeriodAnchorFormat, System.Globalization.CultureInfo.InvariantCulture));
            else 
                writer.WriteNull("periodAnchor");
    
            if (costPlusContract.Gmp != null)
                writer.WriteString("gmp", costPlusContract.Gmp);
            else
                writer.WriteNull("gmp");
    
            if (costPlusContract.TargetCost != null)
                writer.WriteString("targetCost", costPlusContract.TargetCost);
            else
                writer.WriteNull("targetCost");
    
            if (costPlusContract.Region != null)
                writer.WriteString("region", costPlusContract.Region);
            else
                writer.WriteNull("region");
    
            // feeRule is serialized as a nested value through JsonSerializer when present and
            // written as JSON null otherwise, matching Read, which allows null for it.
            if (costPlusContract.FeeRule != null)
            {
                writer.WritePropertyName("feeRule");
                JsonSerializer.Serialize(writer, costPlusContract.FeeRule, jsonSerializerOptions);
            }
            else
                writer.WriteNull("feeRule");
    
            // updatedAt is the only member left out when unset, which mirrors Read treating it as
            // optional. UpdatedAtFormat writes date and time joined by 'T', seven
            // fractional-second digits for full tick precision, and the offset from K, so a value
            // at offset +02:00 ends in "+02:00" and one at offset zero ends in "+00:00".
            if (costPlusContract.UpdatedAtOption.IsSet)
                writer.WriteString("updatedAt", costPlusContract.UpdatedAtOption.Value!.Value.ToString(UpdatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
