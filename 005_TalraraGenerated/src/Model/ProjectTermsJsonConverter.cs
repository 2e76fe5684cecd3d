/*
 * Converts ProjectTerms to and from JSON with System.Text.Json. Read walks the reader one token at
 * a time and puts each known property into an Option wrapper, so a property that is absent can be
 * told apart from one that is present but null. After the loop it requires three fields to be
 * present, rejects null in any present field, and then calls the ProjectTerms constructor. Write
 * emits the object braces and hands the body to WriteProperties, which always writes the three
 * required fields and writes each optional field only when its Option is set. The three format
 * properties control only how dates and timestamps are written; Read parses them through
 * JsonSerializer instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Converter for <see cref="ProjectTerms"/>.
    /// </summary>
    public class ProjectTermsJsonConverter : JsonConverter<ProjectTerms>
    {
        /// <summary>
        /// Gets or Sets CommencementOnFormat
        /// </summary>
        public string CommencementOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Gets or Sets CompletionOnFormat
        /// </summary>
        public string CompletionOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Gets or Sets UpdatedAtFormat
        /// </summary>
        public string UpdatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a ProjectTerms from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader">The <see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The <see cref="Type"/> to convert.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/>.</param>
        /// <returns>A <see cref="ProjectTerms"/></returns>
        /// <exception cref="JsonException"></exception>
        public override ProjectTerms Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token so the loop can find its matching closing
            // token and can ignore property names that belong to nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string or number, is rejected with
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Records which kind of container started the read, so the loop knows whether an
            // EndObject or an EndArray ends it.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field keeps its default Option until its property name is seen. The checks
            // after the loop use IsSet to treat an untouched field as missing.
            Option<ContractBasis?> contractBasis = default;
            Option<bool?> requiresEndorsement = default;
            Option<bool?> paymentTermsLocked = default;
            Option<string?> employerName = default;
            Option<string?> consultantName = default;
            Option<string?> residentEngineerName = default;
            Option<string?> contractorName = default;
            Option<string?> governorate = default;
            Option<string?> city = default;
            Option<DateOnly?> commencementOn = default;
            Option<int?> durationDays = default;
            Option<DateOnly?> completionOn = default;
            Option<double?> advancePaymentPct = default;
            Option<double?> advanceRecoveryPct = default;
            Option<double?> retentionPct = default;
            Option<double?> taxPct = default;
            Option<double?> retentionLimitPct = default;
            Option<string?> retentionLimitAmount = default;
            Option<double?> advanceRecoveryStartPct = default;
            Option<DateTimeOffset?> updatedAt = default;

            // Each Read call moves forward one token. If the input ends before the matching
            // closing token, the loop simply stops and the checks below run on whatever was
            // collected.
            while (utf8JsonReader.Read())
            {
                // The loop stops only at the closing token whose depth equals the recorded start
                // depth. Closing braces of nested objects sit deeper, so they do not end the read
                // early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled. For an object
                // at depth 0 its own names are at depth 1, while names inside a nested object
                // value are at depth 2 and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value token, which is where
                    // each case below reads from.
                    utf8JsonReader.Read();

                    // Unknown names fall to default and are ignored. If such a value is an object
                    // or array, its inner tokens are deeper than the handled level and are passed
                    // over by later loop turns. If a name appears twice, the later value
                    // overwrites the earlier one.
                    switch (jsonPropertyName)
                    {
                        case "contractBasis":
                            // Parsing goes through the serializer with the caller's options, so
                            // whichever converter is registered for ContractBasis decides what
                            // strings are accepted. A JSON null is stored as a set Option holding
                            // null and is rejected after the loop.
                            contractBasis = new Option<ContractBasis?>(JsonSerializer.Deserialize<ContractBasis?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requiresEndorsement":
                            // The explicit Null test turns a JSON null into a set Option holding
                            // null instead of calling GetBoolean. Any other non-boolean token
                            // makes GetBoolean throw InvalidOperationException.
                            requiresEndorsement = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "paymentTermsLocked":
                            paymentTermsLocked = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "employerName":
                            // GetString returns null for a JSON null token, so null can be stored
                            // here despite the null-forgiving operator. The not-nullable check
                            // after the loop catches it. A number or boolean token makes GetString
                            // throw InvalidOperationException.
                            employerName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "consultantName":
                            consultantName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "residentEngineerName":
                            residentEngineerName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contractorName":
                            contractorName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "governorate":
                            governorate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "city":
                            city = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "commencementOn":
                            // The target is non-nullable DateOnly, so a JSON null makes the
                            // serializer throw JsonException rather than store null. The date text
                            // is parsed by the serializer, not by CommencementOnFormat.
                            commencementOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "durationDays":
                            // GetInt32 throws FormatException for a number that is not a whole
                            // Int32. For example, both 1.5 and 3000000000 are refused.
                            durationDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "completionOn":
                            completionOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "advancePaymentPct":
                            // Percentages are read as plain doubles. Values such as 10 or 2.5 are
                            // accepted, and no range is checked here.
                            advancePaymentPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "advanceRecoveryPct":
                            advanceRecoveryPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "retentionPct":
                            retentionPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "taxPct":
                            taxPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "retentionLimitPct":
                            retentionLimitPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "retentionLimitAmount":
                            // The amount is read as a JSON string. If it is sent as a JSON number,
                            // GetString throws InvalidOperationException.
                            retentionLimitAmount = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "advanceRecoveryStartPct":
                            advanceRecoveryStartPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "updatedAt":
                            // As with the date fields, the serializer parses the timestamp, and a
                            // JSON null throws JsonException for the non-nullable target.
                            updatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing required key throws ArgumentException named after the local field, not
            // JsonException. Callers that catch only JsonException will not see it.
            if (!contractBasis.IsSet)
                throw new ArgumentException("Property is required for class ProjectTerms.", nameof(contractBasis));

            if (!requiresEndorsement.IsSet)
                throw new ArgumentException("Property is required for class ProjectTerms.", nameof(requiresEndorsement));

            if (!paymentTermsLocked.IsSet)
                throw new ArgumentException("Property is required for class ProjectTerms.", nameof(paymentTermsLocked));

            // Once presence is confirmed, the required fields must also be non-null, because the
            // constructor call below unwraps their values directly.
            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new ArgumentNullException(nameof(contractBasis), "Property is not nullable for class ProjectTerms.");

            if (requiresEndorsement.IsSet && requiresEndorsement.Value == null)
                throw new ArgumentNullException(nameof(requiresEndorsement), "Property is not nullable for class ProjectTerms.");

            if (paymentTermsLocked.IsSet && paymentTermsLocked.Value == null)
                throw new ArgumentNullException(nameof(paymentTermsLocked), "Property is not nullable for class ProjectTerms.");

            // For optional fields an absent key is allowed but an explicit null is not. For
            // example, {"city": null} makes city a set Option holding null, and this chain then
            // throws ArgumentNullException with parameter name city.
            if (employerName.IsSet && employerName.Value == null)
                throw new ArgumentNullException(nameof(employerName), "Property is not nullable for class ProjectTerms.");

            if (consultantName.IsSet && consultantName.Value == null)
                throw new ArgumentNullException(nameof(consultantName), "Property is not nullable for class ProjectTerms.");

            if (residentEngineerName.IsSet && residentEngineerName.Value == null)
                throw new ArgumentNullException(nameof(residentEngineerName), "Property is not nullable for class ProjectTerms.");

            if (contractorName.IsSet && contractorName.Value == null)
                throw new ArgumentNullException(nameof(contractorName), "Property is not nullable for class ProjectTerms.");

            if (governorate.IsSet && governorate.Value == null)
                throw new ArgumentNullException(nameof(governorate), "Property is not nullable for class ProjectTerms.");

            if (city.IsSet && city.Value == null)
                throw new ArgumentNullException(nameof(city), "Property is not nullable for class ProjectTerms.");

            if (commencementOn.IsSet && commencementOn.Value == null)
                throw new ArgumentNullException(nameof(commencementOn), "Property is not nullable for class ProjectTerms.");

            if (durationDays.IsSet && durationDays.Value == null)
                throw new ArgumentNullException(nameof(durationDays), "Property is not nullable for class ProjectTerms.");

            if (completionOn.IsSet && completionOn.Value == null)
                throw new ArgumentNullException(nameof(completionOn), "Property is not nullable for class ProjectTerms.");

            if (advancePaymentPct.IsSet && advancePaymentPct.Value == null)
                throw new ArgumentNullException(nameof(advancePaymentPct), "Property is not nullable for class ProjectTerms.");

            if (advanceRecoveryPct.IsSet && advanceRecoveryPct.Value == null)
                throw new ArgumentNullException(nameof(advanceRecoveryPct), "Property is not nullable for class ProjectTerms.");

            if (retentionPct.IsSet && retentionPct.Value == null)
                throw new ArgumentNullException(nameof(retentionPct), "Property is not nullable for class ProjectTerms.");

            if (taxPct.IsSet && taxPct.Value == null)
                throw new ArgumentNullException(nameof(taxPct), "Property is not nullable for class ProjectTerms.");

            if (retentionLimitPct.IsSet && retentionLimitPct.Value == null)
                throw new ArgumentNullException(nameof(retentionLimitPct), "Property is not nullable for class ProjectTerms.");

            if (retentionLimitAmount.IsSet && retentionLimitAmount.Value == null)
                throw new ArgumentNullException(nameof(retentionLimitAmount), "Property is not nullable for class ProjectTerms.");

            if (advanceRecoveryStartPct.IsSet && advanceRecoveryStartPct.Value == null)
                throw new ArgumentNullException(nameof(advanceRecoveryStartPct), "Property is not nullable for class ProjectTerms.");

            if (updatedAt.IsSet && updatedAt.Value == null)
                throw new ArgumentNullException(nameof(updatedAt), "Property is not nullable for class ProjectTerms.");

            // The three required values are unwrapped from both the Option and the nullable, which
            // the checks above make non-null. The other fields are passed as Options, so the model
            // keeps which ones were present, and WriteProperties later relies on that through each
            // IsSet.
            return new ProjectTerms(contractBasis.Value!.Value!, requiresEndorsement.Value!.Value!, paymentTermsLocked.Value!.Value!, employerName, consultantName, residentEngineerName, contractorName, governorate, city, commencementOn, durationDays, completionOn, advancePaymentPct, advanceRecoveryPct, retentionPct, taxPct, retentionLimitPct, retentionLimitAmount, advanceRecoveryStartPct, updatedAt);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectTerms"/>.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="projectTerms">The <see cref="ProjectTerms"/>.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/>.</param>
        public override void Write(
            Utf8JsonWriter writer,
            ProjectTerms projectTerms,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes no braces itself, so any caller that uses it directly must
            // open and close the object around it.
            writer.WriteStartObject();

            WriteProperties(writer, projectTerms, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectTerms"/>.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="projectTerms">The <see cref="ProjectTerms"/>.</param>
        /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/>.</param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            ProjectTerms projectTerms,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // This applies Read's rule in the other direction. A string field whose Option is set
            // but holds null throws before any property is written, although Write has already
            // opened the object by then.
            if (projectTerms.EmployerNameOption.IsSet && projectTerms.EmployerName == null)
                throw new ArgumentNullException(nameof(projectTerms.EmployerName), "Property is required for class ProjectTerms.");

            if (projectTerms.ConsultantNameOption.IsSet && projectTerms.ConsultantName == null)
                throw new ArgumentNullException(nameof(projectTerms.ConsultantName), "Property is required for class ProjectTerms.");

            if (projectTerms.ResidentEngineerNameOption.IsSet && projectTerms.ResidentEngineerName == null)
                throw new ArgumentNullException(nameof(projectTerms.ResidentEngineerName), "Property is required for class ProjectTerms.");

            if (projectTerms.ContractorNameOption.IsSet && projectTerms.ContractorName == null)
                throw new ArgumentNullException(nameof(projectTerms.ContractorName), "Property is required for class ProjectTerms.");

            if (projectTerms.GovernorateOption.IsSet && projectTerms.Governorate == null)
                throw new ArgumentNullException(nameof(projectTerms.Governorate), "Property is required for class ProjectTerms.");

            if (projectTerms.CityOption.IsSet && projectTerms.City == null)
                throw new ArgumentNullException(nameof(projectTerms.City), "Property is required for class ProjectTerms.");

            if (projectTerms.RetentionLimitAmountOption.IsSet && projectTerms.RetentionLimitAmount == null)
                throw new ArgumentNullException(nameof(projectTerms.RetentionLimitAmount), "Property is required for class ProjectTerms.");

            // ContractBasis is turned into its JSON string through ContractBasisValueConverter
            // rather than the serializer options. The three required fields are written
            // unconditionally.
            var contractBasisRawValue = ContractBasisValueConverter.ToJsonValue(projectTerms.ContractBasis);
            writer.WriteString("contractBasis", contractBasisRawValue);
            writer.WriteBoolean("requiresEndorsement", projectTerms.RequiresEndorsement);
            writer.WriteBoolean("paymentTermsLocked", projectTerms.PaymentTermsLocked);

            // Optional fields are written only when their Option is set. A field that was absent
            // on read therefore stays absent on write instead of appearing as null.
            if (projectTerms.EmployerNameOption.IsSet)
                writer.WriteString("employerName", projectTerms.EmployerName);

            if (projectTerms.ConsultantNameOption.IsSet)
                writer.WriteString("consultantName", projectTerms.ConsultantName);

            if (projectTerms.ResidentEngineerNameOption.IsSet)
                writer.WriteString("residentEngineerName", projectTerms.ResidentEngineerName);

            if (projectTerms.ContractorNameOption.IsSet)
                writer.WriteString("contractorName", projectTerms.ContractorName);

            if (projectTerms.GovernorateOption.IsSet)
                writer.WriteString("governorate", projectTerms.Governorate);

            if (projectTerms.CityOption.IsSet)
                writer.WriteString("city", projectTerms.City);

            // The date is formatted with CommencementOnFormat under the invariant culture, giving
            // a four-digit year, a two-digit month and a two-digit day separated by dashes. The
            // quoted dashes keep the separators fixed regardless of culture.
            if (projectTerms.CommencementOnOption.IsSet)
                writer.WriteString("commencementOn", projectTerms.CommencementOnOption.Value!.Value!.ToString(CommencementOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Only IsSet guards this write, and the value is unwrapped directly. A set Option
            // holding null would throw here rather than being skipped.
            if (projectTerms.DurationDaysOption.IsSet)
                writer.WriteNumber("durationDays", projectTerms.DurationDaysOption.Value!.Value);

            // Uses CompletionOnFormat, which currently matches the commencement format. Changing
            // one format property does not change the other.
            if (projectTerms.CompletionOnOption.IsSet)
                writer.WriteString("completionOn", projectTerms.CompletionOnOption.Value!.Value!.ToString(CompletionOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Doubles are written as JSON numbers with no rounding or range checks. For example,
            // 2.5 is written as 2.5.
            if (projectTerms.AdvancePaymentPctOption.IsSet)
                writer.WriteNumber("advancePaymentPct", projectTerms.AdvancePaymentPctOption.Value!.Value);

            if (projectTerms.AdvanceRecoveryPctOption.IsSet)
                writer.WriteNumber("advanceRecoveryPct", projectTerms.AdvanceRecoveryPctOption.Value!.Value);

            if (projectTerms.RetentionPctOption.IsSet)
                writer.WriteNumber("retentionPct", projectTerms.RetentionPctOption.Value!.Value);

            if (projectTerms.TaxPctOption.IsSet)
                writer.WriteNumber("taxPct", projectTerms.TaxPctOption.Value!.Value);

            // The retention limit is written as a number here, while the related
            // retentionLimitAmount below is written as a string, which mirrors how Read parses the
            // two.
            if (projectTerms.RetentionLimitPctOption.IsSet)
                writer.WriteNumber("retentionLimitPct", projectTerms.RetentionLimitPctOption.Value!.Value);

            // The null check at the top has already ensured this set amount is non-null, so
            // WriteString never receives null here.
            if (projectTerms.RetentionLimitAmountOption.IsSet)
                writer.WriteString("retentionLimitAmount", projectTerms.RetentionLimitAmount);

            if (projectTerms.AdvanceRecoveryStartPctOption.IsSet)
                writer.WriteNumber("advanceRecoveryStartPct", projectTerms.AdvanceRecoveryStartPctOption.Value!.Value);

            // UpdatedAtFormat writes seven fractional-second digits, and for a DateTimeOffset the
            // K specifier writes its offset, such as +02:00. The exact instant and offset
            // therefore survive a round trip through Read.
            if (projectTerms.UpdatedAtOption.IsSet)
                writer.WriteString("updatedAt", projectTerms.UpdatedAtOption.Value!.Value!.ToString(UpdatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
