/*
 * Converts CpImportResult to and from JSON. Read puts each top-level property of the object into
 * an Option and requires created, alreadyImported, flagged, questioned, iqd and fileSha to be
 * present and non-null. It passes firstNo and lastNo through as Options. Write wraps
 * WriteProperties in an object. WriteProperties rejects a null Iqd or FileSha and then emits each
 * of the two optional numbers in one of three forms: a number, an explicit null, or nothing.
 */
namespace Talrara.Generated.Model 
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Talrara.Generated.Client;

    /// <summary>
    /// A Json converter for type <see cref="CpImportResult" />
    /// </summary>
    public class CpImportResultJsonConverter : JsonConverter<CpImportResult>
    {
        /// <summary>
        /// Returns a CpImportResult from the Json object
        /// </summary>
        public override CpImportResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is used both to stop at the matching end token and to
            // accept only direct child keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array, such as a number or null, fails with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, so the checks after the loop can tell a missing key from
            // one sent as null.
            Option<int?> created = default;
            Option<int?> alreadyImported = default;
            Option<int?> flagged = default;
            Option<int?> questioned = default;
            Option<string?> iqd = default;
            Option<string?> fileSha = default;
            Option<int?> firstNo = default;
            Option<int?> lastNo = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys deeper than one level below the start are ignored. The tokens of unknown
                // values are just read past by this loop.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "created":
                            // A JSON null is stored as a set Option with a null value. Any other
                            // token goes to GetInt32, which throws if it is not a number that fits
                            // in Int32.
                            created = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "alreadyImported":
                            alreadyImported = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "flagged":
                            flagged = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "questioned":
                            questioned = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "iqd":
                            // GetString yields null for a JSON null and throws for a non-string
                            // token. The content is not checked here; the digits-only pattern for
                            // iqd is enforced only by CpImportResult's Validate.
                            iqd = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fileSha":
                            fileSha = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "firstNo":
                            // firstNo and lastNo keep a JSON null. For example, {"firstNo": null}
                            // yields a set Option holding null, and no later check rejects it.
                            firstNo = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        case "lastNo":
                            lastNo = new Option<int?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetInt32() : null);
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }
            // Missing required keys throw ArgumentException. FirstNo and lastNo may be absent.
            if (!created.IsSet)
                throw new ArgumentException("Property is required for class CpImportResult.", nameof(created));

            if (!alreadyImported.IsSet)
                throw new ArgumentException("Property is required for class CpImportResult.", nameof(alreadyImported));

            if (!flagged.IsSet)
                throw new ArgumentException("Property is required for class CpImportResult.", nameof(flagged));

            if (!questioned.IsSet)
                throw new ArgumentException("Property is required for class CpImportResult.", nameof(questioned));

            if (!iqd.IsSet)
                throw new ArgumentException("Property is required for class CpImportResult.", nameof(iqd));

            if (!fileSha.IsSet)
                throw new ArgumentException("Property is required for class CpImportResult.", nameof(fileSha));

            // A required key sent as JSON null passes the presence check and is rejected here with
            // ArgumentNullException.
            if (created.IsSet && created.Value == null)
                throw new ArgumentNullException(nameof(created), "Property is not nullable for class CpImportResult.");

            if (alreadyImported.IsSet && alreadyImported.Value == null)
                throw new ArgumentNullException(nameof(alreadyImported), "Property is not nullable for class CpImportResult.");

            if (flagged.IsSet && flagged.Value == null)
                throw new ArgumentNullException(nameof(flagged), "Property is not nullable for class CpImportResult.");

            if (questioned.IsSet && questioned.Value == null)
                throw new ArgumentNullException(nameof(questioned), "Property is not nullable for class CpImportResult.");

            if (iqd.IsSet && iqd.Value == null)
                throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CpImportResult.");

            if (fileSha.IsSet && fileSha.Value == null)
                throw new ArgumentNullException(nameof(fileSha), "Property is not nullable for class CpImportResult.");

            // The checks above back the non-null assertions. FirstNo and lastNo go in as Options,
            // so absent and null stay distinct.
            return new CpImportResult(created.Value!.Value!, alreadyImported.Value!.Value!, flagged.Value!.Value!, questioned.Value!.Value!, iqd.Value!, fileSha.Value!, firstNo, lastNo);
        }
    
        /// <summary>
        /// Serializes a CpImportResult
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpImportResult cpImportResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here. WriteProperties emits only the pairs inside them.
            writer.WriteStartObject();

            WriteProperties(writer, cpImportResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }
    
        /// <summary>
        /// Serializes the properties of CpImportResult
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpImportResult cpImportResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both strings are checked before the first property is written, so a failure leaves
            // only the opening brace in the output.
            if (cpImportResult.Iqd == null)
                throw new ArgumentNullException(nameof(cpImportResult.Iqd), "Property is required for class CpImportResult.");

            if (cpImportResult.FileSha == null)
                throw new ArgumentNullException(nameof(cpImportResult.FileSha), "Property is required for class CpImportResult.");

            // The four counts are int values and are written without checks.
            writer.WriteNumber("created", cpImportResult.Created);

            writer.WriteNumber("alreadyImported", cpImportResult.AlreadyImported);

            writer.WriteNumber("flagged", cpImportResult.Flagged);

            writer.WriteNumber("questioned", cpImportResult.Questioned);

            writer.WriteString("iqd", cpImportResult.Iqd);

            writer.WriteString("fileSha", cpImportResult.FileSha);

            // Three states are possible. Set with 5 writes "firstNo": 5, set with null writes
            // "firstNo": null, and unset writes nothing. This matches Read, so a round trip keeps
            // the same shape.
            if (cpImportResult.FirstNoOption.IsSet)
                if (cpImportResult.FirstNoOption.Value != null)
                    writer.WriteNumber("firstNo", cpImportResult.FirstNoOption.Value.Value);
                else
                    writer.WriteNull("firstNo");

            // LastNo follows the same three-way rule as firstNo.
            if (cpImportResult.LastNoOption.IsSet)
                if (cpImportResult.LastNoOption.Value != null)
                    writer.WriteNumber("lastNo", cpImportResult.LastNoOption.Value.Value);
                else
                    writer.WriteNull("lastNo");
        }
    }
}
