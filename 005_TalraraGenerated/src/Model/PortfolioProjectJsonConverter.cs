/*
 * Converts PortfolioProject objects to and from JSON with System.Text.Json, reading token by token
 * in Read and writing through Write. Read stores each known key in a Client.Option local, which
 * lets it tell a key that was absent from one sent as null. It then checks required keys and
 * nullability before calling the PortfolioProject constructor. Write opens an object and hands off
 * to WriteProperties, which repeats the null checks on the model and writes required keys always
 * and optional keys only when their Option is set. Dates for nextPaymentDue are written with
 * NextPaymentDueFormat, but read through the DateOnly handling of the supplied serializer options.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;
#nullable enable

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Converter for <see cref="PortfolioProject" />.
    /// </summary>
    public class PortfolioProjectJsonConverter : JsonConverter<PortfolioProject>
    {
        /// <summary>
        /// The format to serialize/deserialize <see cref="PortfolioProject.NextPaymentDue" />.
        /// </summary>
        public string NextPaymentDueFormat { get; private set; } = "yyyy'-'MM'-'dd";
        
        /// <summary>
        /// Deserializes json to <see cref="PortfolioProject" />.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PortfolioProject Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept for two uses: the loop can find the matching
            // closing token, and only direct child properties are picked out. Tokens nested inside
            // an unknown property sit at a greater depth and are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the token that starts the value, so a bare string or
            // number is rejected with JsonException before any state is built. An array start is
            // accepted, but no PropertyName token can sit one level below an array, so every field
            // stays unset and the presence checks fail.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only on a closing token of the same kind as the opening one.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // There is one Option per JSON key, and default leaves IsSet false, which is how the
            // checks after the loop spot a missing key. Amount-like fields such as contractValue
            // are held as strings and passed on without parsing.
            Client.Option<string?> projectId = default;
            Client.Option<string?> name = default;
            Client.Option<string?> contractValue = default;
            Client.Option<string?> effectiveValue = default;
            Client.Option<string?> executedValue = default;
            Client.Option<string?> certifiedValue = default;
            Client.Option<string?> collected = default;
            Client.Option<string?> outstanding = default;
            Client.Option<string?> overdue = default;
            Client.Option<string?> retentionHeld = default;
            Client.Option<string?> advanceRecovered = default;
            Client.Option<string?> actualCost = default;
            Client.Option<string?> marginValue = default;
            // The numeric, date, flag and enum fields use nullable types, so a JSON null is
            // recorded as a set Option holding null rather than looking like an absent key.
            Client.Option<double?> marginPct = default;
            Client.Option<double?> progressPct = default;
            Client.Option<int?> overLimitLines = default;
            Client.Option<int?> openIpc = default;
            Client.Option<DateOnly?> nextPaymentDue = default;
            Client.Option<bool?> costKnown = default;
            Client.Option<string?> enteredValue = default;
            Client.Option<ContractBasis?> contractBasis = default;
            Client.Option<string?> costPlusSpent = default;
            Client.Option<string?> costPlusFee = default;

            // Each Read advances one token. If Read returns false the loop ends, and the checks
            // below decide the outcome.
            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace of the starting object; closing braces of nested
                // objects have a greater depth and do not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same rule for an array start: the loop ends at the matching closing bracket.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start token are handled. Keys in
                // nested objects that share a field's name, such as a name inside an unknown
                // sub-object, are therefore not mistaken for top-level fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // For a PropertyName token GetString returns the unescaped key, so an escaped
                    // key in the input still matches the case labels.
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which the switch then
                    // reads. The value of an unknown key is not skipped here; if it is an object
                    // or array, the outer loop walks its tokens and the depth checks keep them
                    // from being read as fields.
                    utf8JsonReader.Read();
                
                    // Keys match exactly and case-sensitively. If a key appears twice, the later
                    // value replaces the earlier one.
                    switch (localVarJsonPropertyName)
                    {
                        case "projectId":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number, boolean, object or array. A
                            // set Option here therefore holds text or null, and the null case is
                            // rejected after the loop; the ! only quiets the compiler.
                            projectId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contractValue":
                            contractValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "effectiveValue":
                            effectiveValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "executedValue":
                            executedValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "certifiedValue":
                            certifiedValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "collected":
                            collected = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "outstanding":
                            outstanding = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "overdue":
                            overdue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "retentionHeld":
                            retentionHeld = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "advanceRecovered":
                            advanceRecovered = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "actualCost":
                            actualCost = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "marginValue":
                            marginValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "marginPct":
                            // A JSON null becomes a set Option with no value. Otherwise GetDouble
                            // reads the number and throws if the token is not a JSON number, for
                            // example a quoted "12.5".
                            double? deserializedMarginPct = utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble();
                            marginPct = new Client.Option<double?>(deserializedMarginPct);
                            break;
                        case "progressPct":
                            double? deserializedProgressPct = utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble();
                            progressPct = new Client.Option<double?>(deserializedProgressPct);
                            break;
                        case "overLimitLines":
                            // GetInt32 also throws when the number has a fraction or is outside
                            // the Int32 range, for example 2.5 or 3000000000.
                            int? deserializedOverLimitLines = utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32();
                            overLimitLines = new Client.Option<int?>(deserializedOverLimitLines);
                            break;
                        case "openIpc":
                            int? deserializedOpenIpc = utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32();
                            openIpc = new Client.Option<int?>(deserializedOpenIpc);
                            break;
                        case "nextPaymentDue":
                            // The date goes through JsonSerializer with the caller's options, so
                            // the accepted text format is whatever DateOnly handling those options
                            // provide; NextPaymentDueFormat is not used on this path. The
                            // serializer consumes the value token, and a JSON null yields null.
                            DateOnly? deserializedNextPaymentDue = JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions);
                            nextPaymentDue = new Client.Option<DateOnly?>(deserializedNextPaymentDue);
                            break;
                        case "costKnown":
                            // GetBoolean accepts only true or false tokens; a quoted "true"
                            // throws.
                            bool? deserializedCostKnown = utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean();
                            costKnown = new Client.Option<bool?>(deserializedCostKnown);
                            break;
                        case "enteredValue":
                            enteredValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contractBasis":
                            // The enum is resolved through the converters in the caller's options,
                            // like the date, so how enum text is matched depends on those options.
                            ContractBasis? deserializedContractBasis = JsonSerializer.Deserialize<ContractBasis?>(ref utf8JsonReader, jsonSerializerOptions);
                            contractBasis = new Client.Option<ContractBasis?>(deserializedContractBasis);
                            break;
                        case "costPlusSpent":
                            costPlusSpent = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "costPlusFee":
                            costPlusFee = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unrecognised keys are ignored, so extra fields in the input do not stop
                        // deserialization.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run first: all eighteen keys from projectId through nextPaymentDue
            // must appear. A missing key raises ArgumentException naming the local variable, not
            // JsonException, so a caller that catches only JsonException will not catch it.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(projectId));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(name));

            if (!contractValue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(contractValue));

            if (!effectiveValue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(effectiveValue));

            if (!executedValue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(executedValue));

            if (!certifiedValue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(certifiedValue));

            if (!collected.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(collected));

            if (!outstanding.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(outstanding));

            if (!overdue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(overdue));

            if (!retentionHeld.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(retentionHeld));

            if (!advanceRecovered.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(advanceRecovered));

            if (!actualCost.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(actualCost));

            if (!marginValue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(marginValue));

            if (!marginPct.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(marginPct));

            if (!progressPct.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(progressPct));

            if (!overLimitLines.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(overLimitLines));

            if (!openIpc.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(openIpc));

            // openIpc and nextPaymentDue must be present but have no null check below, so they are
            // the only required keys that may hold JSON null.
            if (!nextPaymentDue.IsSet)
                throw new ArgumentException("Property is required for class PortfolioProject.", nameof(nextPaymentDue));
            
            // Null checks run only after every presence check, so a payload that lacks projectId
            // and has a null name reports the missing projectId. The IsSet test lets absent
            // optional keys through.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class PortfolioProject.");
            
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class PortfolioProject.");
            
            if (contractValue.IsSet && contractValue.Value == null)
                throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class PortfolioProject.");
            
            if (effectiveValue.IsSet && effectiveValue.Value == null)
                throw new ArgumentNullException(nameof(effectiveValue), "Property is not nullable for class PortfolioProject.");
            
            if (executedValue.IsSet && executedValue.Value == null)
                throw new ArgumentNullException(nameof(executedValue), "Property is not nullable for class PortfolioProject.");
            
            if (certifiedValue.IsSet && certifiedValue.Value == null)
                throw new ArgumentNullException(nameof(certifiedValue), "Property is not nullable for class PortfolioProject.");
            
            if (collected.IsSet && collected.Value == null)
                throw new ArgumentNullException(nameof(collected), "Property is not nullable for class PortfolioProject.");
            
            if (outstanding.IsSet && outstanding.Value == null)
                throw new ArgumentNullException(nameof(outstanding), "Property is not nullable for class PortfolioProject.");
            
            if (overdue.IsSet && overdue.Value == null)
                throw new ArgumentNullException(nameof(overdue), "Property is not nullable for class PortfolioProject.");
            
            if (retentionHeld.IsSet && retentionHeld.Value == null)
                throw new ArgumentNullException(nameof(retentionHeld), "Property is not nullable for class PortfolioProject.");
            
            if (advanceRecovered.IsSet && advanceRecovered.Value == null)
                throw new ArgumentNullException(nameof(advanceRecovered), "Property is not nullable for class PortfolioProject.");
            
            if (actualCost.IsSet && actualCost.Value == null)
                throw new ArgumentNullException(nameof(actualCost), "Property is not nullable for class PortfolioProject.");
            
            if (marginValue.IsSet && marginValue.Value == null)
                throw new ArgumentNullException(nameof(marginValue), "Property is not nullable for class PortfolioProject.");
            
            // For value-type fields the inner nullable is compared to null, which catches a JSON
            // null sent for a numeric key that was present.
            if (marginPct.IsSet && marginPct.Value == null)
                throw new ArgumentNullException(nameof(marginPct), "Property is not nullable for class PortfolioProject.");
            
            if (progressPct.IsSet && progressPct.Value == null)
                throw new ArgumentNullException(nameof(progressPct), "Property is not nullable for class PortfolioProject.");
            
            if (overLimitLines.IsSet && overLimitLines.Value == null)
                throw new ArgumentNullException(nameof(overLimitLines), "Property is not nullable for class PortfolioProject.");
            
            // The rest of these checks cover optional keys: costKnown, enteredValue,
            // contractBasis, costPlusSpent and costPlusFee may be left out, but none may be sent
            // as null.
            if (costKnown.IsSet && costKnown.Value == null)
                throw new ArgumentNullException(nameof(costKnown), "Property is not nullable for class PortfolioProject.");
            
            if (enteredValue.IsSet && enteredValue.Value == null)
                throw new ArgumentNullException(nameof(enteredValue), "Property is not nullable for class PortfolioProject.");
            
            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new ArgumentNullException(nameof(contractBasis), "Property is not nullable for class PortfolioProject.");
            
            if (costPlusSpent.IsSet && costPlusSpent.Value == null)
                throw new ArgumentNullException(nameof(costPlusSpent), "Property is not nullable for class PortfolioProject.");
            
            if (costPlusFee.IsSet && costPlusFee.Value == null)
                throw new ArgumentNullException(nameof(costPlusFee), "Property is not nullable for class PortfolioProject.");
            
            // Required reference values are unwrapped with ! because the checks above guarantee
            // they are set and non-null. marginPct, progressPct and overLimitLines are unwrapped
            // twice, first the Option and then the nullable, to give plain double and int. openIpc
            // and nextPaymentDue pass as nullable values, and the five optional fields pass as
            // their Option wrappers, so the model keeps whether each key was present. Arguments
            // are positional and must stay in the constructor's parameter order.
            return new PortfolioProject(projectId.Value!, name.Value!, contractValue.Value!, effectiveValue.Value!, executedValue.Value!, certifiedValue.Value!, collected.Value!, outstanding.Value!, overdue.Value!, retentionHeld.Value!, advanceRecovered.Value!, actualCost.Value!, marginValue.Value!, marginPct.Value!.Value, progressPct.Value!.Value, overLimitLines.Value!.Value, openIpc.Value, nextPaymentDue.Value, costKnown, enteredValue, contractBasis, costPlusSpent, costPlusFee);
        }

        /// <summary>
        /// Serializes a <see cref="PortfolioProject" />.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="portfolioProject"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PortfolioProject portfolioProject, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the object braces. WriteProperties writes no braces itself, so any
            // other caller of it must already have an object open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, portfolioProject, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PortfolioProject" />.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="portfolioProject"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PortfolioProject portfolioProject, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings are checked for null before anything is written. A failure
            // therefore leaves the writer holding at most the start-object token from Write, not a
            // partly written property list.
            if (portfolioProject.ProjectId == null)
                throw new ArgumentNullException(nameof(portfolioProject.ProjectId), "Property is required for class PortfolioProject.");

            if (portfolioProject.Name == null)
                throw new ArgumentNullException(nameof(portfolioProject.Name), "Property is required for class PortfolioProject.");

            if (portfolioProject.ContractValue == null)
                throw new ArgumentNullException(nameof(portfolioProject.ContractValue), "Property is required for class PortfolioProject.");

            if (portfolioProject.EffectiveValue == null)
                throw new ArgumentNullException(nameof(portfolioProject.EffectiveValue), "Property is required for class PortfolioProject.");

            if (portfolioProject.ExecutedValue == null)
                throw new ArgumentNullException(nameof(portfolioProject.ExecutedValue), "Property is required for class PortfolioProject.");

            if (portfolioProject.CertifiedValue == null)
                throw new ArgumentNullException(nameof(portfolioProject.CertifiedValue), "Property is required for class PortfolioProject.");

            if (portfolioProject.Collected == null)
                throw new ArgumentNullException(nameof(portfolioProject.Collected), "Property is required for class PortfolioProject.");

            if (portfolioProject.Outstanding == null)
                throw new ArgumentNullException(nameof(portfolioProject.Outstanding), "Property is required for class PortfolioProject.");

            if (portfolioProject.Overdue == null)
                throw new ArgumentNullException(nameof(portfolioProject.Overdue), "Property is required for class PortfolioProject.");

            if (portfolioProject.RetentionHeld == null)
                throw new ArgumentNullException(nameof(portfolioProject.RetentionHeld), "Property is required for class PortfolioProject.");

            if (portfolioProject.AdvanceRecovered == null)
                throw new ArgumentNullException(nameof(portfolioProject.AdvanceRecovered), "Property is required for class PortfolioProject.");

            if (portfolioProject.ActualCost == null)
                throw new ArgumentNullException(nameof(portfolioProject.ActualCost), "Property is required for class PortfolioProject.");

            if (portfolioProject.MarginValue == null)
                throw new ArgumentNullException(nameof(portfolioProject.MarginValue), "Property is required for class PortfolioProject.");

            // Optional strings are checked only when their Option is set. An unset Option means
            // the key is left out, while a set Option holding null would be written as a JSON null
            // that Read rejects.
            if (portfolioProject.EnteredValueOption.IsSet && portfolioProject.EnteredValue == null)
                throw new ArgumentNullException(nameof(portfolioProject.EnteredValue), "Property is required for class PortfolioProject.");

            if (portfolioProject.CostPlusSpentOption.IsSet && portfolioProject.CostPlusSpent == null)
                throw new ArgumentNullException(nameof(portfolioProject.CostPlusSpent), "Property is required for class PortfolioProject.");

            if (portfolioProject.CostPlusFeeOption.IsSet && portfolioProject.CostPlusFee == null)
                throw new ArgumentNullException(nameof(portfolioProject.CostPlusFee), "Property is required for class PortfolioProject.");

            // Required fields are written in the same order as the cases in Read, though Read
            // matches by key and does not depend on order.
            writer.WriteString("projectId", portfolioProject.ProjectId);
            writer.WriteString("name", portfolioProject.Name);
            writer.WriteString("contractValue", portfolioProject.ContractValue);
            writer.WriteString("effectiveValue", portfolioProject.EffectiveValue);
            writer.WriteString("executedValue", portfolioProject.ExecutedValue);
            writer.WriteString("certifiedValue", portfolioProject.CertifiedValue);
            writer.WriteString("collected", portfolioProject.Collected);
            writer.WriteString("outstanding", portfolioProject.Outstanding);
            writer.WriteString("overdue", portfolioProject.Overdue);
            writer.WriteString("retentionHeld", portfolioProject.RetentionHeld);
            writer.WriteString("advanceRecovered", portfolioProject.AdvanceRecovered);
            writer.WriteString("actualCost", portfolioProject.ActualCost);
            writer.WriteString("marginValue", portfolioProject.MarginValue);
            // MarginPct and ProgressPct are written as JSON numbers. A NaN or infinity makes
            // Utf8JsonWriter throw, because JSON has no literal for them.
            writer.WriteNumber("marginPct", portfolioProject.MarginPct);
            writer.WriteNumber("progressPct", portfolioProject.ProgressPct);
            writer.WriteNumber("overLimitLines", portfolioProject.OverLimitLines);
            
            // Unlike the optional fields, openIpc and nextPaymentDue are always written, as null
            // when empty, because Read requires both keys to be present.
            if (portfolioProject.OpenIpc.HasValue)
                writer.WriteNumber("openIpc", portfolioProject.OpenIpc.Value);
            else
                writer.WriteNull("openIpc");
            
            // The quoted hyphens in NextPaymentDueFormat are literal, and InvariantCulture fixes
            // the digits and calendar, so the text does not depend on the current culture. yyyy
            // pads the year to four digits.
            if (portfolioProject.NextPaymentDue.HasValue)
                writer.WriteString("nextPaymentDue", portfolioProject.NextPaymentDue.Value.ToString(NextPaymentDueFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("nextPaymentDue");

            // Optional fields are written only when their Option is set; an unset one leaves the
            // key out, which Read accepts. CostKnownOption.Value!.Value assumes a set Option holds
            // a value, the same rule Read enforces with its null check.
            if (portfolioProject.CostKnownOption.IsSet)
                writer.WriteBoolean("costKnown", portfolioProject.CostKnownOption.Value!.Value);

            if (portfolioProject.EnteredValueOption.IsSet)
                writer.WriteString("enteredValue", portfolioProject.EnteredValue);

            // The enum is turned into JSON text by ContractBasisValueConverter.ToJsonValue, not
            // through the serializer options that Read uses, so the written text is whatever
            // ToJsonValue returns.
            if (portfolioProject.ContractBasisOption.IsSet)
            {
                string contractBasisRawValue = ContractBasisValueConverter.ToJsonValue(portfolioProject.ContractBasis!.Value)!;
                writer.WriteString("contractBasis", contractBasisRawValue);
            }

            if (portfolioProject.CostPlusSpentOption.IsSet)
                writer.WriteString("costPlusSpent", portfolioProject.CostPlusSpent);

            // costPlusFee is the last key. Keys whose Option is unset produce no output at all,
            // not even null.
            if (portfolioProject.CostPlusFeeOption.IsSet)
                writer.WriteString("costPlusFee", portfolioProject.CostPlusFee);
        }
    }
}
