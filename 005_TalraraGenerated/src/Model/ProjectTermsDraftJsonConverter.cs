/*
 * Converts ProjectTermsDraft to and from JSON by hand with Utf8JsonReader and Utf8JsonWriter. Read
 * walks the tokens of one object and fills a Client.Option for each known property. It then
 * rejects any property that arrived as JSON null and hands all seventeen options to the
 * ProjectTermsDraft constructor. No property is required, so an empty object yields a draft with
 * nothing set. Write opens an object and delegates to WriteProperties, which emits only the
 * properties whose option is set, so an absent value stays absent rather than becoming null. Dates
 * are written with CommencementOnFormat, while reading leaves date parsing to the serializer
 * options.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JsonConverter for <see cref="ProjectTermsDraft"/>
    /// </summary>
    public class ProjectTermsDraftJsonConverter : JsonConverter<ProjectTermsDraft>
    {
        /// <summary>
        /// The format to use to serialize CommencementOn
        /// </summary>
        public string CommencementOnFormat { get; private set; } = "yyyy'-'MM'-'dd";


        /// <summary>
        /// Deserializes json to <see cref="ProjectTermsDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override ProjectTermsDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the anchor. The loop ends only at the closing
            // token at this same depth, and only property names one level deeper belong to this
            // object, so names inside nested values are never taken as its own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered while positioned on the opening token. Anything else, such as a
            // bare string or null, is rejected with JsonException before any state is built. An
            // opening array is accepted too, and the loop then runs to the matching EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each property starts as a default Option and is replaced only when its name is met,
            // so the IsSet checks after the loop can tell a property that was absent from one sent
            // as null. A repeated name overwrites the earlier value, so the last occurrence wins.
            Client.Option<string?> employerName = new Client.Option<string?>();
            Client.Option<string?> consultantName = new Client.Option<string?>();
            Client.Option<string?> residentEngineerName = new Client.Option<string?>();
            Client.Option<string?> contractorName = new Client.Option<string?>();
            Client.Option<string?> governorate = new Client.Option<string?>();
            Client.Option<string?> city = new Client.Option<string?>();
            Client.Option<DateOnly?> commencementOn = new Client.Option<DateOnly?>();
            Client.Option<int?> durationDays = new Client.Option<int?>();
            Client.Option<double?> advancePaymentPct = new Client.Option<double?>();
            Client.Option<double?> advanceRecoveryPct = new Client.Option<double?>();
            Client.Option<double?> retentionPct = new Client.Option<double?>();
            Client.Option<double?> taxPct = new Client.Option<double?>();
            Client.Option<double?> retentionLimitPct = new Client.Option<double?>();
            Client.Option<string?> retentionLimitAmount = new Client.Option<string?>();
            Client.Option<double?> advanceRecoveryStartPct = new Client.Option<double?>();
            Client.Option<ContractBasis?> contractBasis = new Client.Option<ContractBasis?>();
            Client.Option<bool?> requiresEndorsement = new Client.Option<bool?>();

            // Each pass advances one token. Tokens of unknown properties fall through all three
            // tests and are consumed one by one until the matching end token at the starting
            // depth, including every token inside a nested object or array value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For example, if the object opens at depth 0, its own names sit at depth 1; a
                // name inside a nested object sits at depth 2 and is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token so each case below reads the value that belongs
                    // to this name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                         case "employerName":
                            // GetString returns null for a JSON null, which is stored and then
                            // rejected after the loop. The same holds for every string case below.
                            // A number or boolean token here makes GetString throw
                            // InvalidOperationException.
                            employerName = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "consultantName":
                            consultantName = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "residentEngineerName":
                            residentEngineerName = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "contractorName":
                            contractorName = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "governorate":
                            governorate = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "city":
                            city = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "commencementOn":
                            // The date is read through the serializer with the caller's options,
                            // so the accepted text depends on the DateOnly handling those options
                            // provide. CommencementOnFormat plays no part here and only governs
                            // writing.
                            commencementOn = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                         case "durationDays":
                            // A JSON null is kept as a set option with a null value, so the check
                            // after the loop can reject it. GetInt32 throws if the token is not a
                            // number or does not fit an int, for example 2.5 or a quoted "30".
                            durationDays = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt32());
                            break;
                         case "advancePaymentPct":
                            // Nulls are handled the same way as durationDays. GetDouble also
                            // accepts integer tokens, so 10 and 10.0 both read as 10.
                            advancePaymentPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                         case "advanceRecoveryPct":
                            advanceRecoveryPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                         case "retentionPct":
                            retentionPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                         case "taxPct":
                            taxPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                         case "retentionLimitPct":
                            retentionLimitPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                         case "retentionLimitAmount":
                            // retentionLimitAmount is read as a string, not a number, so a numeric
                            // token here throws instead of being converted.
                            retentionLimitAmount = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                         case "advanceRecoveryStartPct":
                            advanceRecoveryStartPct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble());
                            break;
                         case "contractBasis":
                            // The enum is read through the serializer options, so the mapping from
                            // JSON text to ContractBasis comes from the converters those options
                            // supply. A JSON null yields a set option with a null value.
                            contractBasis = new Client.Option<ContractBasis?>(JsonSerializer.Deserialize<ContractBasis?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                         case "requiresEndorsement":
                            // GetBoolean accepts only the true and false literals; a quoted "true"
                            // throws.
                            requiresEndorsement = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown names are ignored, and their value tokens are consumed by the
                        // following loop passes.
                        default:
                            break;
                    }
                }
            }

            // Every property is optional, so an absent one passes and only a property sent as
            // explicit null fails. The checks run in declaration order, so when several values are
            // null, the first one listed names the exception.
            if (employerName.IsSet && employerName.Value == null)
                throw new ArgumentNullException(nameof(employerName), "Property is not nullable for class ProjectTermsDraft.");

            if (consultantName.IsSet && consultantName.Value == null)
                throw new ArgumentNullException(nameof(consultantName), "Property is not nullable for class ProjectTermsDraft.");

            if (residentEngineerName.IsSet && residentEngineerName.Value == null)
                throw new ArgumentNullException(nameof(residentEngineerName), "Property is not nullable for class ProjectTermsDraft.");

            if (contractorName.IsSet && contractorName.Value == null)
                throw new ArgumentNullException(nameof(contractorName), "Property is not nullable for class ProjectTermsDraft.");

            if (governorate.IsSet && governorate.Value == null)
                throw new ArgumentNullException(nameof(governorate), "Property is not nullable for class ProjectTermsDraft.");

            if (city.IsSet && city.Value == null)
                throw new ArgumentNullException(nameof(city), "Property is not nullable for class ProjectTermsDraft.");

            if (commencementOn.IsSet && commencementOn.Value == null)
                throw new ArgumentNullException(nameof(commencementOn), "Property is not nullable for class ProjectTermsDraft.");

            if (durationDays.IsSet && durationDays.Value == null)
                throw new ArgumentNullException(nameof(durationDays), "Property is not nullable for class ProjectTermsDraft.");

            if (advancePaymentPct.IsSet && advancePaymentPct.Value == null)
                throw new ArgumentNullException(nameof(advancePaymentPct), "Property is not nullable for class ProjectTermsDraft.");

            if (advanceRecoveryPct.IsSet && advanceRecoveryPct.Value == null)
                throw new ArgumentNullException(nameof(advanceRecoveryPct), "Property is not nullable for class ProjectTermsDraft.");

            if (retentionPct.IsSet && retentionPct.Value == null)
                throw new ArgumentNullException(nameof(retentionPct), "Property is not nullable for class ProjectTermsDraft.");

            if (taxPct.IsSet && taxPct.Value == null)
                throw new ArgumentNullException(nameof(taxPct), "Property is not nullable for class ProjectTermsDraft.");

            if (retentionLimitPct.IsSet && retentionLimitPct.Value == null)
                throw new ArgumentNullException(nameof(retentionLimitPct), "Property is not nullable for class ProjectTermsDraft.");

            if (retentionLimitAmount.IsSet && retentionLimitAmount.Value == null)
                throw new ArgumentNullException(nameof(retentionLimitAmount), "Property is not nullable for class ProjectTermsDraft.");

            if (advanceRecoveryStartPct.IsSet && advanceRecoveryStartPct.Value == null)
                throw new ArgumentNullException(nameof(advanceRecoveryStartPct), "Property is not nullable for class ProjectTermsDraft.");

            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new ArgumentNullException(nameof(contractBasis), "Property is not nullable for class ProjectTermsDraft.");

            if (requiresEndorsement.IsSet && requiresEndorsement.Value == null)
                throw new ArgumentNullException(nameof(requiresEndorsement), "Property is not nullable for class ProjectTermsDraft.");

            // The options themselves, not their values, are passed on, so the draft keeps track of
            // which properties were present in the payload.
            return new ProjectTermsDraft(employerName, consultantName, residentEngineerName, contractorName, governorate, city, commencementOn, durationDays, advancePaymentPct, advanceRecoveryPct, retentionPct, taxPct, retentionLimitPct, retentionLimitAmount, advanceRecoveryStartPct, contractBasis, requiresEndorsement);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectTermsDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectTermsDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProjectTermsDraft projectTermsDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, which lets it fill an object already
            // opened here or by another caller.
            WriteProperties(writer, projectTermsDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectTermsDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectTermsDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ProjectTermsDraft projectTermsDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // The string properties are checked up front, before anything is written. A
            // set-but-null string therefore throws ArgumentNullException without leaving some of
            // this object's properties already in the writer.
            if (projectTermsDraft.EmployerNameOption.IsSet && projectTermsDraft.EmployerName == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.EmployerName), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.ConsultantNameOption.IsSet && projectTermsDraft.ConsultantName == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.ConsultantName), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.ResidentEngineerNameOption.IsSet && projectTermsDraft.ResidentEngineerName == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.ResidentEngineerName), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.ContractorNameOption.IsSet && projectTermsDraft.ContractorName == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.ContractorName), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.GovernorateOption.IsSet && projectTermsDraft.Governorate == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.Governorate), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.CityOption.IsSet && projectTermsDraft.City == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.City), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.RetentionLimitAmountOption.IsSet && projectTermsDraft.RetentionLimitAmount == null)
                throw new ArgumentNullException(nameof(projectTermsDraft.RetentionLimitAmount), "Property is required for class ProjectTermsDraft.");

            if (projectTermsDraft.EmployerNameOption.IsSet)
                writer.WriteString("employerName", projectTermsDraft.EmployerName);

            if (projectTermsDraft.ConsultantNameOption.IsSet)
                writer.WriteString("consultantName", projectTermsDraft.ConsultantName);

            if (projectTermsDraft.ResidentEngineerNameOption.IsSet)
                writer.WriteString("residentEngineerName", projectTermsDraft.ResidentEngineerName);

            if (projectTermsDraft.ContractorNameOption.IsSet)
                writer.WriteString("contractorName", projectTermsDraft.ContractorName);

            if (projectTermsDraft.GovernorateOption.IsSet)
                writer.WriteString("governorate", projectTermsDraft.Governorate);

            if (projectTermsDraft.CityOption.IsSet)
                writer.WriteString("city", projectTermsDraft.City);

            // The value-typed properties assume that a set option holds a value; a set option
            // holding null makes Value!.Value throw InvalidOperationException partway through
            // writing. The date is formatted with CommencementOnFormat under the invariant
            // culture, giving year, two-digit month and two-digit day joined by literal hyphens
            // whatever the current culture.
            if (projectTermsDraft.CommencementOnOption.IsSet)
                writer.WriteString("commencementOn", projectTermsDraft.CommencementOnOption.Value!.Value.ToString(CommencementOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Unset options are skipped entirely, so the output carries no key for them rather
            // than a null.
            if (projectTermsDraft.DurationDaysOption.IsSet)
                writer.WriteNumber("durationDays", projectTermsDraft.DurationDaysOption.Value!.Value);

            // Doubles are written as JSON numbers. Utf8JsonWriter throws for NaN or infinity,
            // since JSON has no literal for them.
            if (projectTermsDraft.AdvancePaymentPctOption.IsSet)
                writer.WriteNumber("advancePaymentPct", projectTermsDraft.AdvancePaymentPctOption.Value!.Value);

            if (projectTermsDraft.AdvanceRecoveryPctOption.IsSet)
                writer.WriteNumber("advanceRecoveryPct", projectTermsDraft.AdvanceRecoveryPctOption.Value!.Value);

            if (projectTermsDraft.RetentionPctOption.IsSet)
                writer.WriteNumber("retentionPct", projectTermsDraft.RetentionPctOption.Value!.Value);

            if (projectTermsDraft.TaxPctOption.IsSet)
                writer.WriteNumber("taxPct", projectTermsDraft.TaxPctOption.Value!.Value);

            if (projectTermsDraft.RetentionLimitPctOption.IsSet)
                writer.WriteNumber("retentionLimitPct", projectTermsDraft.RetentionLimitPctOption.Value!.Value);

            // Written as a JSON string, matching the string token that Read accepts for this
            // property.
            if (projectTermsDraft.RetentionLimitAmountOption.IsSet)
                writer.WriteString("retentionLimitAmount", projectTermsDraft.RetentionLimitAmount);

            if (projectTermsDraft.AdvanceRecoveryStartPctOption.IsSet)
                writer.WriteNumber("advanceRecoveryStartPct", projectTermsDraft.AdvanceRecoveryStartPctOption.Value!.Value);

            if (projectTermsDraft.ContractBasisOption.IsSet)
            {
                // The enum is mapped to its JSON string by ContractBasisValueConverter here, while
                // Read relies on the serializer options for the reverse mapping.
                string contractBasisRawValue = ContractBasisValueConverter.ToJsonValue(projectTermsDraft.ContractBasis!.Value);
                writer.WriteString("contractBasis", contractBasisRawValue);
            }

            // Written as a JSON true or false literal, the only tokens Read accepts back for this
            // property.
            if (projectTermsDraft.RequiresEndorsementOption.IsSet)
                writer.WriteBoolean("requiresEndorsement", projectTermsDraft.RequiresEndorsementOption.Value!.Value);
        }
    }
}
