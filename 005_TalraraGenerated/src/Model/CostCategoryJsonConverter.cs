/*
 * Converts CostCategory to and from JSON. Read walks the tokens of one object and stores each
 * known property in an Option holder. It then checks that all thirteen properties were present and
 * that the first ten are not null, and only after that builds the instance. Write opens an object
 * and hands off to WriteProperties, which always emits every property. It writes an explicit null
 * for the three nullable ones, so output from Write passes Read's presence checks.
 * ArchivedAtFormat is the only state and is only read, when archivedAt is written.
 */
using System;
using System.Text.Json.Serialization;
using System.Text.Json;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostCategory" />
    /// </summary>
    public class CostCategoryJsonConverter : JsonConverter<CostCategory>
    {
        /// <summary>
        /// The format to use to serialize ArchivedAt
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a CostCategory from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostCategory Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at the end token matching this value rather
            // than at the end of a nested object or array, which sits at a deeper depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here; a scalar or null token throws
            // JsonException before any reading happens.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows whether an EndObject or an EndArray closes the value it
            // started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder starts unset, and IsSet turns true once its name is seen, even when the
            // value is JSON null. This is how the checks below tell a missing property from a null
            // one.
            Option<string?> id = default;
            Option<string?> code = default;
            Option<string?> label = default;
            Option<bool?> inFeeBase = default;
            Option<double?> feeBaseFactor = default;
            Option<bool?> payable = default;
            Option<bool?> ownerDirect = default;
            Option<bool?> noteRequired = default;
            Option<int?> seq = default;
            Option<bool?> used = default;
            Option<string?> parentId = default;
            Option<string?> materialKey = default;
            Option<DateTimeOffset?> archivedAt = default;

            // Each Read advances one token; for a property the name and its value are consumed
            // together inside the body.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the starting depth belong to this object. Names
                // inside nested objects are deeper and fall through, so their contents are skipped
                // without error.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name token to its value token, which the switch then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null token. The `!` only silences
                            // the compiler; a null id is rejected by the later checks.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "code":
                            code = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "inFeeBase":
                            // A null token is mapped to a null bool? explicitly, because
                            // GetBoolean throws on anything but true or false.
                            inFeeBase = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "feeBaseFactor":
                            // GetDouble throws if the token is not a number, so a quoted number
                            // such as "0.5" fails here.
                            feeBaseFactor = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "payable":
                            payable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "ownerDirect":
                            ownerDirect = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "noteRequired":
                            noteRequired = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "seq":
                            // GetInt32 throws when the number has a fraction or lies outside the
                            // Int32 range. For example, 3 reads fine but 3.5 throws.
                            seq = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "used":
                            used = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "parentId":
                            parentId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "materialKey":
                            materialKey = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "archivedAt":
                            // Parsing is delegated to the serializer with the same options, so a
                            // null token yields a null DateTimeOffset? rather than an exception.
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored. If the value is an object or array, the loop
                        // then steps through its tokens, and their names are skipped by the depth
                        // check.
                        default:
                            break;
                    }
                }
            }

            // An absent property throws ArgumentException rather than JsonException. The check
            // order means the first missing one, starting from id, is the one reported.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(id));

            if (!code.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(code));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(label));

            if (!inFeeBase.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(inFeeBase));

            if (!feeBaseFactor.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(feeBaseFactor));

            if (!payable.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(payable));

            if (!ownerDirect.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(ownerDirect));

            if (!noteRequired.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(noteRequired));

            if (!seq.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(seq));

            if (!used.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(used));

            if (!parentId.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(parentId));

            if (!materialKey.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(materialKey));

            if (!archivedAt.IsSet)
                throw new ArgumentException("Property is required for class CostCategory.", nameof(archivedAt));

#nullable disable
            // Null checks cover only id through used. parentId, materialKey and archivedAt must be
            // present but may be null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostCategory.");

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class CostCategory.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CostCategory.");

            if (inFeeBase.IsSet && inFeeBase.Value == null)
                throw new ArgumentNullException(nameof(inFeeBase), "Property is not nullable for class CostCategory.");

            if (feeBaseFactor.IsSet && feeBaseFactor.Value == null)
                throw new ArgumentNullException(nameof(feeBaseFactor), "Property is not nullable for class CostCategory.");

            if (payable.IsSet && payable.Value == null)
                throw new ArgumentNullException(nameof(payable), "Property is not nullable for class CostCategory.");

            if (ownerDirect.IsSet && ownerDirect.Value == null)
                throw new ArgumentNullException(nameof(ownerDirect), "Property is not nullable for class CostCategory.");

            if (noteRequired.IsSet && noteRequired.Value == null)
                throw new ArgumentNullException(nameof(noteRequired), "Property is not nullable for class CostCategory.");

            if (seq.IsSet && seq.Value == null)
                throw new ArgumentNullException(nameof(seq), "Property is not nullable for class CostCategory.");

            if (used.IsSet && used.Value == null)
                throw new ArgumentNullException(nameof(used), "Property is not nullable for class CostCategory.");
#nullable enable

            // Value-typed fields are unwrapped twice, first from the Option and then from the
            // Nullable. The null checks above have already thrown for any of them that held null.
            return new CostCategory(id.Value!, code.Value!, label.Value!, inFeeBase.Value!.Value!, feeBaseFactor.Value!.Value!, payable.Value!.Value!, ownerDirect.Value!.Value!, noteRequired.Value!.Value!, seq.Value!.Value!, used.Value!.Value!, parentId.Value!, materialKey.Value!, archivedAt.Value!);
        }

        /// <summary>
        /// Serializes a CostCategory
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costCategory"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostCategory costCategory, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the object here so WriteProperties can also be used to write these properties
            // into an object that the caller opens.
            writer.WriteStartObject();

            WriteProperties(writer, costCategory, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="CostCategory" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costCategory"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostCategory costCategory, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the three string properties need a null check. The booleans, the factor and seq
            // are written directly as values.
            if (costCategory.Id == null)
                throw new ArgumentNullException(nameof(costCategory.Id), "Property is required for class CostCategory.");

            if (costCategory.Code == null)
                throw new ArgumentNullException(nameof(costCategory.Code), "Property is required for class CostCategory.");

            if (costCategory.Label == null)
                throw new ArgumentNullException(nameof(costCategory.Label), "Property is required for class CostCategory.");

            // Properties are written in a fixed order; Read accepts any order, so the order only
            // affects the output text.
            writer.WriteString("id", costCategory.Id);

            writer.WriteString("code", costCategory.Code);

            writer.WriteString("label", costCategory.Label);

            writer.WriteBoolean("inFeeBase", costCategory.InFeeBase);

            // Written as a JSON number, so a factor of 0.5 appears as 0.5 and reads back through
            // GetDouble.
            writer.WriteNumber("feeBaseFactor", costCategory.FeeBaseFactor);

            writer.WriteBoolean("payable", costCategory.Payable);

            writer.WriteBoolean("ownerDirect", costCategory.OwnerDirect);

            writer.WriteBoolean("noteRequired", costCategory.NoteRequired);

            // Written as a number, so reading it back through GetInt32 only needs it to fit in
            // Int32.
            writer.WriteNumber("seq", costCategory.Seq);

            writer.WriteBoolean("used", costCategory.Used);

            // A null parentId is written as an explicit null rather than left out. Read requires
            // the name to be present, so omitting it would make that output unreadable.
            if (costCategory.ParentId != null)
                writer.WriteString("parentId", costCategory.ParentId);
            else
                writer.WriteNull("parentId");

            // Written the same way as parentId: an explicit null keeps the property present for
            // Read.
            if (costCategory.MaterialKey != null)
                writer.WriteString("materialKey", costCategory.MaterialKey);
            else
                writer.WriteNull("materialKey");

            // The format writes seven fractional-second digits and the offset through the K
            // specifier. The invariant culture keeps the separators from depending on the
            // machine's culture.
            if (costCategory.ArchivedAt != null)
                writer.WriteString("archivedAt", costCategory.ArchivedAt.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("archivedAt");
        }
    }
}
