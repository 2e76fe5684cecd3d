/*
 * Converts between JSON and the FinalAccount model for System.Text.Json. Read walks the object's
 * top-level properties token by token and stores each recognised one in an Option, so a missing
 * key can be told apart from a JSON null. It then checks presence and nullability before handing
 * the values to the FinalAccount constructor. Write opens an object and delegates to
 * WriteProperties. WriteProperties rejects null required members, writes required keys in a fixed
 * order, emits explicit nulls for the nullable ones and writes optional keys only when their
 * Option is set. Nested types go through JsonSerializer with the caller's options, while
 * timestamps and the DLP date are formatted with the format properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type &#x60;FinalAccount&#x60;
    /// </summary>
    public class FinalAccountJsonConverter : JsonConverter<FinalAccount>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize DlpEndsOn
        /// </summary>
        public string DlpEndsOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize PreparedAt
        /// </summary>
        public string PreparedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize CertifiedAt
        /// </summary>
        public string CertifiedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";


        /// <summary>
        /// Returns a FinalAccount from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override FinalAccount Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can find the matching close
            // token, and so only keys that sit directly inside this object are matched; keys of
            // nested objects appear at deeper depths and are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter must be entered on an opening token. An array start is accepted, but
            // an array holds values rather than property names one level down, so reading one
            // leaves projectId unset and ends in the ArgumentException after the loop.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered because the reader moves on; it decides whether an EndObject or an
            // EndArray at the starting depth ends the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default, which is not set. The loop sets an Option only when
            // its key appears, even when the value is a JSON null, which is how the checks after
            // the loop tell a missing key from a null one.
            Option<string> projectId = default;
            Option<FinalAccountStatus?> status = default;
            Option<int?> revision = default;
            Option<DateTimeOffset?> asOf = default;
            Option<FinalAccountDraft> inputs = default;
            Option<IpcRules> rules = default;
            Option<string> contractValue = default;
            Option<string> variationValue = default;
            Option<string> effectiveValue = default;
            Option<IpcLayer> certified = default;
            Option<IpcLayer> varFinal = default;
            Option<IpcLayer> balance = default;
            Option<string> penalty = default;
            Option<string> amountDue = default;
            Option<string> retentionHeld = default;
            Option<string> handoverRelease = default;
            Option<string> dlpRelease = default;
            Option<DateOnly?> dlpEndsOn = default;
            Option<List<FinalAccountLine>> lines = default;
            Option<List<int>> openIpcs = default;
            Option<List<FinalAgreement>> agreements = default;
            Option<List<RetentionRelease>> releases = default;
            Option<List<FinalAccountCheck>> checks = default;
            Option<FinalNextStep?> next = default;
            Option<bool?> mayAct = default;
            Option<string> preparedBy = default;
            Option<DateTimeOffset?> preparedAt = default;
            Option<string> certifiedBy = default;
            Option<DateTimeOffset?> certifiedAt = default;
            Option<Lock> varLock = default;
            Option<List<ReadinessAdvisory>> advisories = default;
            // The last eight locals, advisories through needsConsultantText, are optional: no
            // presence check follows for them, and they reach the constructor still wrapped, so
            // FinalAccount keeps whether each was sent.
            Option<string> dueNow = default;
            Option<string> dueNowText = default;
            Option<string> retentionDueNow = default;
            Option<string> advanceRemaining = default;
            Option<FinalActions> actions = default;
            Option<bool?> needsConsultant = default;
            Option<string> needsConsultantText = default;

            // Read advances one token at a time. Values of known keys are consumed whole by
            // GetString, GetInt32, GetBoolean or JsonSerializer.Deserialize, so the next Read
            // lands on the following key. Values of unknown keys are stepped through token by
            // token and ignored.
            while (utf8JsonReader.Read())
            {
                // Stops on the close token at the starting depth. For input {"a":{}} read from
                // depth 0, the inner EndObject is at depth 1 and does not end the loop; only the
                // outer one at depth 0 does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The array counterpart of the check above. It ends the loop once the reader
                // returns to the depth of the opening bracket.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A key counts only when it sits exactly one level below the starting token. In
                // {"extra":{"projectId":"x"}} the unknown key extra is at depth 1 and its inner
                // projectId at depth 2, so the inner one is skipped and projectId stays unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The switch below compares strings ordinally, so matching is case-sensitive
                    // and does not follow any case-insensitive setting in the serializer options.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key onto its value, which every case below expects to be the
                    // current token.
                    utf8JsonReader.Read();

                    // A repeated key overwrites the earlier Option, so the last occurrence wins.
                    switch (propertyName)
                    {
                        // String keys are read with GetString. A JSON null gives a set Option
                        // holding null, which the nullability checks below reject for keys that do
                        // not allow it. A number or any other non-string token makes GetString
                        // throw.
                        case "projectId":
                            projectId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            // Goes through JsonSerializer so whatever handling the options hold
                            // for FinalAccountStatus applies. A JSON null yields null here and is
                            // rejected after the loop.
                            status = new Option<FinalAccountStatus?>(JsonSerializer.Deserialize<FinalAccountStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "revision":
                            // A JSON null becomes null and is rejected after the loop. Any other
                            // token goes to GetInt32, which throws unless the token is a number
                            // that fits in an int: 3 is read, but 3.5 or 3000000000 fails.
                            revision = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "asOf":
                            // Deserialized as a non-nullable DateTimeOffset, so the text must
                            // parse under the serializer's own date rules rather than AsOfFormat,
                            // and a JSON null fails inside this call.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "inputs":
                            // Nested objects are deserialized with the same options. This consumes
                            // the whole subtree and leaves the reader on its closing token, ready
                            // for the next Read.
                            inputs = new Option<FinalAccountDraft>(JsonSerializer.Deserialize<FinalAccountDraft>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rules":
                            rules = new Option<IpcRules>(JsonSerializer.Deserialize<IpcRules>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "contractValue":
                            // Monetary amounts are kept as text, so they must arrive as JSON
                            // strings such as "1250.00". A bare JSON number here makes GetString
                            // throw, and no rounding happens on the way in.
                            contractValue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "variationValue":
                            variationValue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "effectiveValue":
                            effectiveValue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "certified":
                            certified = new Option<IpcLayer>(JsonSerializer.Deserialize<IpcLayer>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // The JSON key is "final" and the local is varFinal; the error messages
                        // for this key use the literal "final" so they name the JSON key.
                        case "final":
                            varFinal = new Option<IpcLayer>(JsonSerializer.Deserialize<IpcLayer>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "balance":
                            balance = new Option<IpcLayer>(JsonSerializer.Deserialize<IpcLayer>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "penalty":
                            penalty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "amountDue":
                            amountDue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "retentionHeld":
                            retentionHeld = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "handoverRelease":
                            handoverRelease = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "dlpRelease":
                            dlpRelease = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "dlpEndsOn":
                            // Parsed by the serializer as a DateOnly. DlpEndsOnFormat is used only
                            // when writing.
                            dlpEndsOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lines":
                            // Lists are deserialized whole. An empty array gives an empty list,
                            // which passes the checks below, while a JSON null gives null and is
                            // rejected.
                            lines = new Option<List<FinalAccountLine>>(JsonSerializer.Deserialize<List<FinalAccountLine>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "openIpcs":
                            // Each element must be a JSON number that the serializer can read as
                            // an int.
                            openIpcs = new Option<List<int>>(JsonSerializer.Deserialize<List<int>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "agreements":
                            agreements = new Option<List<FinalAgreement>>(JsonSerializer.Deserialize<List<FinalAgreement>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "releases":
                            releases = new Option<List<RetentionRelease>>(JsonSerializer.Deserialize<List<RetentionRelease>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "checks":
                            checks = new Option<List<FinalAccountCheck>>(JsonSerializer.Deserialize<List<FinalAccountCheck>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "next":
                            next = new Option<FinalNextStep?>(JsonSerializer.Deserialize<FinalNextStep?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "mayAct":
                            // Same null handling as revision. GetBoolean throws for any token
                            // other than true or false.
                            mayAct = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "preparedBy":
                            preparedBy = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "preparedAt":
                            // Unlike asOf, these timestamps are read as nullable. A JSON null is
                            // kept, and because no null check follows for them, it reaches
                            // FinalAccount as null.
                            preparedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "certifiedBy":
                            certifiedBy = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "certifiedAt":
                            certifiedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lock":
                            // lock, preparedBy, preparedAt, certifiedBy and certifiedAt must be
                            // present but may be null: they have presence checks and no null
                            // check.
                            varLock = new Option<Lock>(JsonSerializer.Deserialize<Lock>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "advisories":
                            // advisories is the first of the optional keys. When it is absent its
                            // Option stays unset; when it is a JSON null the null check after the
                            // loop rejects it.
                            advisories = new Option<List<ReadinessAdvisory>>(JsonSerializer.Deserialize<List<ReadinessAdvisory>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dueNow":
                            // The optional string keys are read the same way as the required ones.
                            // A set Option holding null is rejected below, so an optional key may
                            // be absent but not null.
                            dueNow = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "dueNowText":
                            dueNowText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "retentionDueNow":
                            retentionDueNow = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "advanceRemaining":
                            advanceRemaining = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "actions":
                            // Optional nested object, deserialized with the caller's options like
                            // the required ones.
                            actions = new Option<FinalActions>(JsonSerializer.Deserialize<FinalActions>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "needsConsultant":
                            // Optional flag with the same null handling as mayAct. A JSON null is
                            // rejected after the loop, while an absent key is accepted.
                            needsConsultant = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "needsConsultantText":
                            needsConsultantText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored. The loop then walks any object or array value
                        // token by token without matching its inner keys.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all thirty required keys before any null check. So input
            // missing one key reports that key, even if another one holds null; the first failing
            // check in this order wins.
            if (projectId.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(projectId));

            if (status.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(status));

            if (revision.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(revision));

            if (asOf.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(asOf));

            if (inputs.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(inputs));

            if (rules.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(rules));

            if (contractValue.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(contractValue));

            if (variationValue.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(variationValue));

            if (effectiveValue.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(effectiveValue));

            if (certified.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(certified));

            // Uses the literal JSON key here, because nameof would give the local's name varFinal.
            if (varFinal.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", "final");

            if (balance.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(balance));

            if (penalty.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(penalty));

            if (amountDue.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(amountDue));

            if (retentionHeld.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(retentionHeld));

            if (handoverRelease.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(handoverRelease));

            if (dlpRelease.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(dlpRelease));

            if (dlpEndsOn.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(dlpEndsOn));

            if (lines.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(lines));

            if (openIpcs.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(openIpcs));

            if (agreements.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(agreements));

            if (releases.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(releases));

            if (checks.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(checks));

            if (next.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(next));

            if (mayAct.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(mayAct));

            if (preparedBy.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(preparedBy));

            if (preparedAt.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(preparedAt));

            if (certifiedBy.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(certifiedBy));

            if (certifiedAt.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(certifiedAt));

            if (varLock.IsSet == false)
                throw new ArgumentException("Property is required for class FinalAccount.", nameof(varLock));

            // Null checks come second. They cover the required keys that do not allow null, plus
            // every optional key. Each applies only when the Option is set, so an absent optional
            // key passes.
            if (projectId.IsSet && projectId.Value is null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class FinalAccount.");

            if (status.IsSet && status.Value is null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class FinalAccount.");

            if (revision.IsSet && revision.Value is null)
                throw new ArgumentNullException(nameof(revision), "Property is not nullable for class FinalAccount.");

            if (asOf.IsSet && asOf.Value is null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class FinalAccount.");

            if (inputs.IsSet && inputs.Value is null)
                throw new ArgumentNullException(nameof(inputs), "Property is not nullable for class FinalAccount.");

            if (rules.IsSet && rules.Value is null)
                throw new ArgumentNullException(nameof(rules), "Property is not nullable for class FinalAccount.");

            if (contractValue.IsSet && contractValue.Value is null)
                throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class FinalAccount.");

            if (variationValue.IsSet && variationValue.Value is null)
                throw new ArgumentNullException(nameof(variationValue), "Property is not nullable for class FinalAccount.");

            if (effectiveValue.IsSet && effectiveValue.Value is null)
                throw new ArgumentNullException(nameof(effectiveValue), "Property is not nullable for class FinalAccount.");

            if (certified.IsSet && certified.Value is null)
                throw new ArgumentNullException(nameof(certified), "Property is not nullable for class FinalAccount.");

            // Again names the JSON key rather than the local varFinal.
            if (varFinal.IsSet && varFinal.Value is null)
                throw new ArgumentNullException("final", "Property is not nullable for class FinalAccount.");

            if (balance.IsSet && balance.Value is null)
                throw new ArgumentNullException(nameof(balance), "Property is not nullable for class FinalAccount.");

            if (penalty.IsSet && penalty.Value is null)
                throw new ArgumentNullException(nameof(penalty), "Property is not nullable for class FinalAccount.");

            if (amountDue.IsSet && amountDue.Value is null)
                throw new ArgumentNullException(nameof(amountDue), "Property is not nullable for class FinalAccount.");

            if (retentionHeld.IsSet && retentionHeld.Value is null)
                throw new ArgumentNullException(nameof(retentionHeld), "Property is not nullable for class FinalAccount.");

            if (handoverRelease.IsSet && handoverRelease.Value is null)
                throw new ArgumentNullException(nameof(handoverRelease), "Property is not nullable for class FinalAccount.");

            if (dlpRelease.IsSet && dlpRelease.Value is null)
                throw new ArgumentNullException(nameof(dlpRelease), "Property is not nullable for class FinalAccount.");

            if (dlpEndsOn.IsSet && dlpEndsOn.Value is null)
                throw new ArgumentNullException(nameof(dlpEndsOn), "Property is not nullable for class FinalAccount.");

            if (lines.IsSet && lines.Value is null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class FinalAccount.");

            if (openIpcs.IsSet && openIpcs.Value is null)
                throw new ArgumentNullException(nameof(openIpcs), "Property is not nullable for class FinalAccount.");

            if (agreements.IsSet && agreements.Value is null)
                throw new ArgumentNullException(nameof(agreements), "Property is not nullable for class FinalAccount.");

            if (releases.IsSet && releases.Value is null)
                throw new ArgumentNullException(nameof(releases), "Property is not nullable for class FinalAccount.");

            if (checks.IsSet && checks.Value is null)
                throw new ArgumentNullException(nameof(checks), "Property is not nullable for class FinalAccount.");

            if (next.IsSet && next.Value is null)
                throw new ArgumentNullException(nameof(next), "Property is not nullable for class FinalAccount.");

            // mayAct must be present and must be true or false; a JSON null stops here.
            if (mayAct.IsSet && mayAct.Value is null)
                throw new ArgumentNullException(nameof(mayAct), "Property is not nullable for class FinalAccount.");

            if (advisories.IsSet && advisories.Value is null)
                throw new ArgumentNullException(nameof(advisories), "Property is not nullable for class FinalAccount.");

            if (dueNow.IsSet && dueNow.Value is null)
                throw new ArgumentNullException(nameof(dueNow), "Property is not nullable for class FinalAccount.");

            if (dueNowText.IsSet && dueNowText.Value is null)
                throw new ArgumentNullException(nameof(dueNowText), "Property is not nullable for class FinalAccount.");

            if (retentionDueNow.IsSet && retentionDueNow.Value is null)
                throw new ArgumentNullException(nameof(retentionDueNow), "Property is not nullable for class FinalAccount.");

            if (advanceRemaining.IsSet && advanceRemaining.Value is null)
                throw new ArgumentNullException(nameof(advanceRemaining), "Property is not nullable for class FinalAccount.");

            if (actions.IsSet && actions.Value is null)
                throw new ArgumentNullException(nameof(actions), "Property is not nullable for class FinalAccount.");

            if (needsConsultant.IsSet && needsConsultant.Value is null)
                throw new ArgumentNullException(nameof(needsConsultant), "Property is not nullable for class FinalAccount.");

            if (needsConsultantText.IsSet && needsConsultantText.Value is null)
                throw new ArgumentNullException(nameof(needsConsultantText), "Property is not nullable for class FinalAccount.");


            // Required values are unwrapped. For nullable value types the first Value takes the
            // Option's content and the second the struct inside, which cannot be null after the
            // checks above. preparedAt and certifiedAt stay nullable. The eight optional values
            // are passed as Option objects, so FinalAccount records whether each key was present.
            return new FinalAccount(projectId.Value!, status.Value!.Value!, revision.Value!.Value!, asOf.Value!.Value!, inputs.Value!, rules.Value!, contractValue.Value!, variationValue.Value!, effectiveValue.Value!, certified.Value!, varFinal.Value!, balance.Value!, penalty.Value!, amountDue.Value!, retentionHeld.Value!, handoverRelease.Value!, dlpRelease.Value!, dlpEndsOn.Value!.Value!, lines.Value!, openIpcs.Value!, agreements.Value!, releases.Value!, checks.Value!, next.Value!.Value!, mayAct.Value!.Value!, preparedBy.Value!, preparedAt.Value!, certifiedBy.Value!, certifiedAt.Value!, varLock.Value!, advisories, dueNow, dueNowText, retentionDueNow, advanceRemaining, actions, needsConsultant, needsConsultantText);
        }

        /// <summary>
        /// Serializes a FinalAccount
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccount"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FinalAccount finalAccount, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write produces one complete JSON object: the braces come from here and every key
            // comes from WriteProperties.
            writer.WriteStartObject();

            // WriteProperties writes keys only, so a caller using it directly must already have an
            // object open on the writer.
            WriteProperties(writer, finalAccount, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of FinalAccount
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccount"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, FinalAccount finalAccount, JsonSerializerOptions jsonSerializerOptions)
        {
            // Bail out if any required properties were not supplied
            if (finalAccount.ProjectId == null)
                throw new ArgumentNullException(nameof(finalAccount.ProjectId), "Property is required for class FinalAccount.");

            // Required reference members are checked before any key is written, though when called
            // from Write the opening brace is already out. Value-typed members such as Revision
            // and MayAct need no check here.
            if (finalAccount.Inputs == null)
                throw new ArgumentNullException(nameof(finalAccount.Inputs), "Property is required for class FinalAccount.");

            if (finalAccount.Rules == null)
                throw new ArgumentNullException(nameof(finalAccount.Rules), "Property is required for class FinalAccount.");

            if (finalAccount.ContractValue == null)
                throw new ArgumentNullException(nameof(finalAccount.ContractValue), "Property is required for class FinalAccount.");

            if (finalAccount.VariationValue == null)
                throw new ArgumentNullException(nameof(finalAccount.VariationValue), "Property is required for class FinalAccount.");

            if (finalAccount.EffectiveValue == null)
                throw new ArgumentNullException(nameof(finalAccount.EffectiveValue), "Property is required for class FinalAccount.");

            if (finalAccount.Certified == null)
                throw new ArgumentNullException(nameof(finalAccount.Certified), "Property is required for class FinalAccount.");

            if (finalAccount.Final == null)
                throw new ArgumentNullException(nameof(finalAccount.Final), "Property is required for class FinalAccount.");

            if (finalAccount.Balance == null)
                throw new ArgumentNullException(nameof(finalAccount.Balance), "Property is required for class FinalAccount.");

            if (finalAccount.Penalty == null)
                throw new ArgumentNullException(nameof(finalAccount.Penalty), "Property is required for class FinalAccount.");

            if (finalAccount.AmountDue == null)
                throw new ArgumentNullException(nameof(finalAccount.AmountDue), "Property is required for class FinalAccount.");

            if (finalAccount.RetentionHeld == null)
                throw new ArgumentNullException(nameof(finalAccount.RetentionHeld), "Property is required for class FinalAccount.");

            if (finalAccount.HandoverRelease == null)
                throw new ArgumentNullException(nameof(finalAccount.HandoverRelease), "Property is required for class FinalAccount.");

            if (finalAccount.DlpRelease == null)
                throw new ArgumentNullException(nameof(finalAccount.DlpRelease), "Property is required for class FinalAccount.");

            if (finalAccount.Lines == null)
                throw new ArgumentNullException(nameof(finalAccount.Lines), "Property is required for class FinalAccount.");

            if (finalAccount.OpenIpcs == null)
                throw new ArgumentNullException(nameof(finalAccount.OpenIpcs), "Property is required for class FinalAccount.");

            if (finalAccount.Agreements == null)
                throw new ArgumentNullException(nameof(finalAccount.Agreements), "Property is required for class FinalAccount.");

            if (finalAccount.Releases == null)
                throw new ArgumentNullException(nameof(finalAccount.Releases), "Property is required for class FinalAccount.");

            if (finalAccount.Checks == null)
                throw new ArgumentNullException(nameof(finalAccount.Checks), "Property is required for class FinalAccount.");

            // For optional members the check fires only when the Option is set. An unset optional
            // member is allowed, while a set one holding null is not, mirroring the null checks in
            // Read.
            if (finalAccount.AdvisoriesOption.IsSet && finalAccount.Advisories == null)
                throw new ArgumentNullException(nameof(finalAccount.Advisories), "Property is required for class FinalAccount.");

            if (finalAccount.DueNowOption.IsSet && finalAccount.DueNow == null)
                throw new ArgumentNullException(nameof(finalAccount.DueNow), "Property is required for class FinalAccount.");

            if (finalAccount.DueNowTextOption.IsSet && finalAccount.DueNowText == null)
                throw new ArgumentNullException(nameof(finalAccount.DueNowText), "Property is required for class FinalAccount.");

            if (finalAccount.RetentionDueNowOption.IsSet && finalAccount.RetentionDueNow == null)
                throw new ArgumentNullException(nameof(finalAccount.RetentionDueNow), "Property is required for class FinalAccount.");

            if (finalAccount.AdvanceRemainingOption.IsSet && finalAccount.AdvanceRemaining == null)
                throw new ArgumentNullException(nameof(finalAccount.AdvanceRemaining), "Property is required for class FinalAccount.");

            if (finalAccount.ActionsOption.IsSet && finalAccount.Actions == null)
                throw new ArgumentNullException(nameof(finalAccount.Actions), "Property is required for class FinalAccount.");

            if (finalAccount.NeedsConsultantTextOption.IsSet && finalAccount.NeedsConsultantText == null)
                throw new ArgumentNullException(nameof(finalAccount.NeedsConsultantText), "Property is required for class FinalAccount.");

            // Required keys are written in a fixed order. Read matches keys by name, so the order
            // does not matter when this output is read back.
            writer.WriteString("projectId", finalAccount.ProjectId);

            // The status value is turned into its JSON text by FinalAccountStatusValueConverter
            // and written as a JSON string.
            var rawStatus = FinalAccountStatusValueConverter.ToJsonValue(finalAccount.Status);
            writer.WriteString("status", rawStatus);

            // Written as a JSON number, the form Read expects when it calls GetInt32.
            writer.WriteNumber("revision", finalAccount.Revision);

            // Formatted with AsOfFormat in the invariant culture: four-digit year, two-digit month
            // and day, time to seven fractional digits, then K, which for a DateTimeOffset appends
            // the offset such as +02:00. The quoted separators stay fixed in any culture.
            writer.WriteString("asOf", finalAccount.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WritePropertyName("inputs");
            // Nested members are serialized with the caller's options, so naming and converters
            // configured there apply inside them; only the key is written directly.
            JsonSerializer.Serialize(writer, finalAccount.Inputs, jsonSerializerOptions);

            writer.WritePropertyName("rules");
            JsonSerializer.Serialize(writer, finalAccount.Rules, jsonSerializerOptions);

            // Amounts are written back as JSON strings, matching the GetString calls in Read.
            writer.WriteString("contractValue", finalAccount.ContractValue);

            writer.WriteString("variationValue", finalAccount.VariationValue);

            writer.WriteString("effectiveValue", finalAccount.EffectiveValue);

            writer.WritePropertyName("certified");
            JsonSerializer.Serialize(writer, finalAccount.Certified, jsonSerializerOptions);

            writer.WritePropertyName("final");
            // The Final member goes out under the key "final", the key Read maps to varFinal.
            JsonSerializer.Serialize(writer, finalAccount.Final, jsonSerializerOptions);

            writer.WritePropertyName("balance");
            JsonSerializer.Serialize(writer, finalAccount.Balance, jsonSerializerOptions);

            writer.WriteString("penalty", finalAccount.Penalty);

            writer.WriteString("amountDue", finalAccount.AmountDue);

            writer.WriteString("retentionHeld", finalAccount.RetentionHeld);

            writer.WriteString("handoverRelease", finalAccount.HandoverRelease);

            writer.WriteString("dlpRelease", finalAccount.DlpRelease);

            // Only the date part is written, as year, month and day joined by the quoted dashes of
            // DlpEndsOnFormat.
            writer.WriteString("dlpEndsOn", finalAccount.DlpEndsOn.ToString(DlpEndsOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, finalAccount.Lines, jsonSerializerOptions);

            writer.WritePropertyName("openIpcs");
            JsonSerializer.Serialize(writer, finalAccount.OpenIpcs, jsonSerializerOptions);

            writer.WritePropertyName("agreements");
            JsonSerializer.Serialize(writer, finalAccount.Agreements, jsonSerializerOptions);

            writer.WritePropertyName("releases");
            JsonSerializer.Serialize(writer, finalAccount.Releases, jsonSerializerOptions);

            writer.WritePropertyName("checks");
            JsonSerializer.Serialize(writer, finalAccount.Checks, jsonSerializerOptions);

            // Same conversion as status, for the next-step value.
            var rawNext = FinalNextStepValueConverter.ToJsonValue(finalAccount.Next);
            writer.WriteString("next", rawNext);

            // Always written as true or false, since Read requires mayAct to be present and
            // non-null.
            writer.WriteBoolean("mayAct", finalAccount.MayAct);

            // preparedBy, preparedAt, certifiedBy, certifiedAt and lock are always written, as an
            // explicit null when the member is null, because Read requires these keys to be
            // present while accepting a null value.
            if (finalAccount.PreparedBy != null)
                writer.WriteString("preparedBy", finalAccount.PreparedBy);
            else
                writer.WriteNull("preparedBy");

            // Uses PreparedAtFormat, which has the same layout as AsOfFormat, on the value inside
            // the nullable.
            if (finalAccount.PreparedAt != null)
                writer.WriteString("preparedAt", finalAccount.PreparedAt.Value.ToString(PreparedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("preparedAt");

            if (finalAccount.CertifiedBy != null)
                writer.WriteString("certifiedBy", finalAccount.CertifiedBy);
            else
                writer.WriteNull("certifiedBy");

            if (finalAccount.CertifiedAt != null)
                writer.WriteString("certifiedAt", finalAccount.CertifiedAt.Value.ToString(CertifiedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("certifiedAt");

            // lock is serialized as a nested object when present, or written as null otherwise.
            if (finalAccount.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, finalAccount.Lock, jsonSerializerOptions);
            }
            else
                writer.WriteNull("lock");

            // Optional keys are written only when their Option is set. An unset one is left out
            // entirely, so reading the output leaves it unset and the round trip keeps the
            // difference.
            if (finalAccount.AdvisoriesOption.IsSet)
            {
                writer.WritePropertyName("advisories");
                JsonSerializer.Serialize(writer, finalAccount.Advisories, jsonSerializerOptions);
            }

            // Optional strings go out as JSON strings, since the check above has already rejected
            // a set Option holding null.
            if (finalAccount.DueNowOption.IsSet)
                writer.WriteString("dueNow", finalAccount.DueNow);

            if (finalAccount.DueNowTextOption.IsSet)
                writer.WriteString("dueNowText", finalAccount.DueNowText);

            if (finalAccount.RetentionDueNowOption.IsSet)
                writer.WriteString("retentionDueNow", finalAccount.RetentionDueNow);

            if (finalAccount.AdvanceRemainingOption.IsSet)
                writer.WriteString("advanceRemaining", finalAccount.AdvanceRemaining);

            if (finalAccount.ActionsOption.IsSet)
            {
                writer.WritePropertyName("actions");
                JsonSerializer.Serialize(writer, finalAccount.Actions, jsonSerializerOptions);
            }

            // The bool is read from the Option itself; the key is written only when that Option is
            // set.
            if (finalAccount.NeedsConsultantOption.IsSet)
                writer.WriteBoolean("needsConsultant", finalAccount.NeedsConsultantOption.Value!.Value);

            // Last optional key; after it the caller closes the object.
            if (finalAccount.NeedsConsultantTextOption.IsSet)
                writer.WriteString("needsConsultantText", finalAccount.NeedsConsultantText);
        }
    }
}
