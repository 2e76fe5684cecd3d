/*
 * Converts ActivationCode to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and stores each recognised property in an Option slot, so a key that never appeared can
 * be told apart from one holding an explicit null. It then enforces the presence and non-null
 * rules and calls the ActivationCode constructor. Write opens an object and hands off to
 * WriteProperties, which checks reference properties first, then emits required fields every time
 * and optional ones only when their Option is set. The four format properties fix how timestamps
 * are written, while Read parses timestamps through JsonSerializer with the caller's options.
 */
using System;
using Polly;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;

using System.Text;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="ActivationCode" />
    /// </summary>
    public class ActivationCodeJsonConverter : JsonConverter<ActivationCode>
    {
        /// <summary>
        /// The format to use to serialize IssuedAt
        /// </summary>
        public string IssuedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize ExpiresAt
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize RedeemedAt
        /// </summary>
        public string RedeemedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize RevokedAt
        /// </summary>
        public string RevokedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns the <see cref="ActivationCode"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ActivationCode Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The object's own keys sit exactly one level
            // deeper, and its closing token returns to this depth. For example, a root object
            // opens at depth 0 and its keys are at depth 1, while keys inside an unknown
            // property's nested object are at depth 2 and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only a start token is accepted, so a bare string, number or null is rejected before
            // any reading.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The loop uses this to know which closing token ends the value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // There is one slot per known property, and each stays unset until its key is met,
            // which is what the presence checks after the loop test. A repeated key overwrites the
            // earlier value, so the last occurrence wins.
            Option<Guid?> id = default;
            Option<Guid?> orgId = default;
            Option<string> hint = default;
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<int?> months = default;
            Option<string> amount = default;
            Option<string> note = default;
            Option<Guid?> issuedBy = default;
            Option<DateTimeOffset?> issuedAt = default;
            Option<DateTimeOffset?> expiresAt = default;
            Option<ActivationCode.StateEnum?> state = default;
            Option<string> listAmount = default;
            Option<int?> discountPct = default;
            Option<DateTimeOffset?> redeemedAt = default;
            Option<DateTimeOffset?> revokedAt = default;
            Option<int?> projectPack = default;
            Option<int?> projectSingles = default;
            Option<List<BillingLine>> lines = default;
            Option<string> kind = default;
            Option<ProrateTerms> prorate = default;

            // Each pass advances one token. A value consumed by JsonSerializer.Deserialize leaves
            // the reader on that value's last token, so the next Read moves past it.
            while (utf8JsonReader.Read())
            {
                // This stops at the closing brace that matches the opening one. Closing braces of
                // nested objects are at a greater depth and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys directly under this object are handled. Keys met while walking an
                // unknown property's nested value are deeper and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // This moves from the key onto its value token, so each case below reads the
                    // value rather than the key.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        // A JSON null becomes a null Guid? here, so the not-nullable check below
                        // can report it by name. Any other token must be a string that GetGuid can
                        // parse.
                        case "id":
                            id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "orgId":
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "hint":
                            // GetString returns null for a JSON null token, and the ! only
                            // silences the compiler. The null is caught later by the not-nullable
                            // check for hint, which gives ArgumentNullException rather than
                            // JsonException.
                            hint = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "planType":
                            // The serializer is used with the caller's options, so whatever
                            // PlanType handling those options provide decides how the string maps
                            // to the enum.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            // A null token becomes null; otherwise GetInt32 reads the number, and
                            // it throws if the number does not fit an int, e.g. 3000000000.
                            seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "months":
                            months = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "amount":
                            amount = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "issuedBy":
                            issuedBy = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "issuedAt":
                            // issuedAt and expiresAt are parsed as non-nullable DateTimeOffset,
                            // unlike redeemedAt and revokedAt below, which accept a JSON null.
                            issuedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresAt":
                            expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "state":
                            // A JSON null state hits continue, which leaves the slot unset and
                            // moves to the next token. The required check for state then throws
                            // ArgumentException.
                            string? stateRawValue = utf8JsonReader.GetString();
                            if (stateRawValue == null)
                                continue;
                            // If StateEnumFromStringOrDefault returns null, the string is reported
                            // as malformed JSON through JsonException.
                            ActivationCode.StateEnum? stateEnumValue = ActivationCode.StateEnumFromStringOrDefault(stateRawValue);
                            if (stateEnumValue == null)
                                throw new JsonException();
                            state = new Option<ActivationCode.StateEnum?>(stateEnumValue);
                            break;
                        case "listAmount":
                            listAmount = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "discountPct":
                            discountPct = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "redeemedAt":
                            // This is a nullable parse: a JSON null is stored as a set Option
                            // holding null. That satisfies the presence check for redeemedAt, and
                            // no not-nullable check follows for it.
                            redeemedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "revokedAt":
                            revokedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectPack":
                            projectPack = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "projectSingles":
                            projectSingles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lines":
                            // The list and its elements are read by the serializer with the same
                            // options, so element conversion follows whatever BillingLine handling
                            // those options provide.
                            lines = new Option<List<BillingLine>>(JsonSerializer.Deserialize<List<BillingLine>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "prorate":
                            prorate = new Option<ProrateTerms>(JsonSerializer.Deserialize<ProrateTerms>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored. A scalar value is passed by the next Read, and
                        // tokens inside a nested value fail the depth test above.
                        default:
                            break;
                    }
                }
            }

            // These presence checks cover fourteen properties, each of which must appear.
            // listAmount, discountPct, projectPack, projectSingles, lines, kind and prorate may be
            // omitted. A missing key raises ArgumentException naming the local variable.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(id));

            if (!orgId.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(orgId));

            if (!hint.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(hint));

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(planType));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(seats));

            if (!months.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(months));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(amount));

            if (!note.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(note));

            if (!issuedBy.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(issuedBy));

            if (!issuedAt.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(issuedAt));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(expiresAt));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(state));

            if (!redeemedAt.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(redeemedAt));

            if (!revokedAt.IsSet)
                throw new ArgumentException("Property is required for class ActivationCode.", nameof(revokedAt));

            // Every property except redeemedAt and revokedAt rejects an explicit JSON null. For
            // optional properties the check applies only when the key was present, so omitting
            // kind is accepted but "kind": null throws ArgumentNullException.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class ActivationCode.");

            if (orgId.IsSet && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class ActivationCode.");

            if (hint.IsSet && hint.Value == null)
                throw new ArgumentNullException(nameof(hint), "Property is not nullable for class ActivationCode.");

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class ActivationCode.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class ActivationCode.");

            if (months.IsSet && months.Value == null)
                throw new ArgumentNullException(nameof(months), "Property is not nullable for class ActivationCode.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class ActivationCode.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class ActivationCode.");

            if (issuedBy.IsSet && issuedBy.Value == null)
                throw new ArgumentNullException(nameof(issuedBy), "Property is not nullable for class ActivationCode.");

            if (issuedAt.IsSet && issuedAt.Value == null)
                throw new ArgumentNullException(nameof(issuedAt), "Property is not nullable for class ActivationCode.");

            if (expiresAt.IsSet && expiresAt.Value == null)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class ActivationCode.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class ActivationCode.");

            if (listAmount.IsSet && listAmount.Value == null)
                throw new ArgumentNullException(nameof(listAmount), "Property is not nullable for class ActivationCode.");

            if (discountPct.IsSet && discountPct.Value == null)
                throw new ArgumentNullException(nameof(discountPct), "Property is not nullable for class ActivationCode.");

            if (projectPack.IsSet && projectPack.Value == null)
                throw new ArgumentNullException(nameof(projectPack), "Property is not nullable for class ActivationCode.");

            if (projectSingles.IsSet && projectSingles.Value == null)
                throw new ArgumentNullException(nameof(projectSingles), "Property is not nullable for class ActivationCode.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class ActivationCode.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ActivationCode.");

            if (prorate.IsSet && prorate.Value == null)
                throw new ArgumentNullException(nameof(prorate), "Property is not nullable for class ActivationCode.");

            // Required values are unwrapped from both the Option and the Nullable layers, which
            // the checks above have made non-null. redeemedAt and revokedAt pass their possibly
            // null values. The seven optional properties pass whole Option wrappers, and
            // WriteProperties reads the model's matching Option properties to decide whether to
            // emit each one.
            return new ActivationCode(id.Value!.Value!, orgId.Value!.Value!, hint.Value!, planType.Value!.Value!, seats.Value!.Value!, months.Value!.Value!, amount.Value!, note.Value!, issuedBy.Value!.Value!, issuedAt.Value!.Value!, expiresAt.Value!.Value!, state.Value!.Value!, listAmount, discountPct, redeemedAt.Value, revokedAt.Value, projectPack, projectSingles, lines, kind, prorate);
        }

        /// <summary>
        /// Serializes a <see cref="ActivationCode"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="activationCode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ActivationCode activationCode, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the object braces and WriteProperties the members, so WriteProperties
            // can also be called to add these members inside an object a caller has already
            // opened.
            writer.WriteStartObject();

            WriteProperties(writer, activationCode, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ActivationCode"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="activationCode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ActivationCode activationCode, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first member is written, so a failure leaves no
            // partial member list, although Write has already emitted the opening brace.
            if (activationCode.Hint == null)
                throw new ArgumentNullException(nameof(activationCode.Hint), "Property is required for class ActivationCode.");

            if (activationCode.Amount == null)
                throw new ArgumentNullException(nameof(activationCode.Amount), "Property is required for class ActivationCode.");

            if (activationCode.Note == null)
                throw new ArgumentNullException(nameof(activationCode.Note), "Property is required for class ActivationCode.");

            // Optional reference properties are checked only when their Option is set. Writing a
            // set-but-null value would produce a JSON null that Read rejects for these keys.
            if (activationCode.ListAmountOption.IsSet && activationCode.ListAmount == null)
                throw new ArgumentNullException(nameof(activationCode.ListAmount), "Property is required for class ActivationCode.");

            if (activationCode.LinesOption.IsSet && activationCode.Lines == null)
                throw new ArgumentNullException(nameof(activationCode.Lines), "Property is required for class ActivationCode.");

            if (activationCode.KindOption.IsSet && activationCode.Kind == null)
                throw new ArgumentNullException(nameof(activationCode.Kind), "Property is required for class ActivationCode.");

            if (activationCode.ProrateOption.IsSet && activationCode.Prorate == null)
                throw new ArgumentNullException(nameof(activationCode.Prorate), "Property is required for class ActivationCode.");

            // Utf8JsonWriter writes a Guid as its standard hyphenated string, which GetGuid in
            // Read accepts.
            writer.WriteString("id", activationCode.Id);

            writer.WriteString("orgId", activationCode.OrgId);

            writer.WriteString("hint", activationCode.Hint);

            // The wire string comes from PlanTypeValueConverter here, whereas Read parses planType
            // through JsonSerializer and the options.
            var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(activationCode.PlanType);
            writer.WriteString("planType", planTypeRawValue);
            writer.WriteNumber("seats", activationCode.Seats);

            writer.WriteNumber("months", activationCode.Months);

            writer.WriteString("amount", activationCode.Amount);

            writer.WriteString("note", activationCode.Note);

            writer.WriteString("issuedBy", activationCode.IssuedBy);

            // Invariant culture keeps digits and separators independent of thread culture. The
            // pattern gives seven fractional digits followed by the offset, so a zero offset ends
            // in +00:00.
            writer.WriteString("issuedAt", activationCode.IssuedAt.ToString(IssuedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("expiresAt", activationCode.ExpiresAt.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // ActivationCode.StateEnumToJsonValue is the writing counterpart of the
            // StateEnumFromStringOrDefault call in Read.
            var stateRawValue = ActivationCode.StateEnumToJsonValue(activationCode.State);
            writer.WriteString("state", stateRawValue);

            if (activationCode.ListAmountOption.IsSet)
                writer.WriteString("listAmount", activationCode.ListAmount);

            // For a model built by Read, a set discountPct never holds null because Read throws in
            // that case, so this double unwrap finds a value.
            if (activationCode.DiscountPctOption.IsSet)
                writer.WriteNumber("discountPct", activationCode.DiscountPctOption.Value!.Value!);

            // redeemedAt is always emitted, as null when empty, because Read requires the key to
            // be present even when its value is null.
            if (activationCode.RedeemedAt != null)
                writer.WriteString("redeemedAt", activationCode.RedeemedAt.Value.ToString(RedeemedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("redeemedAt");

            // revokedAt follows the same rule as redeemedAt, with its own format property.
            if (activationCode.RevokedAt != null)
                writer.WriteString("revokedAt", activationCode.RevokedAt.Value.ToString(RevokedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("revokedAt");

            // projectPack and projectSingles are emitted only when set, and they carry the same
            // non-null guarantee from Read as discountPct.
            if (activationCode.ProjectPackOption.IsSet)
                writer.WriteNumber("projectPack", activationCode.ProjectPackOption.Value!.Value!);

            if (activationCode.ProjectSinglesOption.IsSet)
                writer.WriteNumber("projectSingles", activationCode.ProjectSinglesOption.Value!.Value!);

            if (activationCode.LinesOption.IsSet)
            {
                writer.WritePropertyName("lines");
                // The list is serialized with the caller's options, so any BillingLine handling
                // those options provide applies to each element.
                JsonSerializer.Serialize(writer, activationCode.Lines, jsonSerializerOptions);
            }
            if (activationCode.KindOption.IsSet)
                writer.WriteString("kind", activationCode.Kind);

            // prorate follows the same pattern as lines: the key is written only when the Option
            // is set, and the value goes through the serializer with the same options.
            if (activationCode.ProrateOption.IsSet)
            {
                writer.WritePropertyName("prorate");
                JsonSerializer.Serialize(writer, activationCode.Prorate, jsonSerializerOptions);
            }
        }
    }
}
