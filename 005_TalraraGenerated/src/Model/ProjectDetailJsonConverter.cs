/*
 * Converts between JSON objects and ProjectDetail instances for System.Text.Json. Read walks the
 * tokens of one value and buffers each known property in an Option, so it can tell an absent
 * property from one sent as null. It then requires thirteen properties to be present, rejects null
 * for every property that did appear, and builds the model. Write opens an object and delegates to
 * WriteProperties, which checks the model first and then emits the required properties, followed
 * by each optional one whose Option is set. Read hands the optional values to the constructor
 * still wrapped in their Options. Nested models go through the supplied serializer options. The
 * three format properties, which nothing in this class reassigns, determine how timestamps are
 * written.
 */
using System.Text;
using System.Text.Json;

namespace Talrara.Generated.Model
{
#pragma warning disable CS8618

    /// <summary>
    /// A converter for type <see cref="ProjectDetail"/>
    /// </summary>
    public class ProjectDetailJsonConverter : System.Text.Json.Serialization.JsonConverter<ProjectDetail>
    {

        /// <summary>
        /// The format to serialize/deserialize <see cref="System.DateTimeOffset"/> to and from JSON.
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to serialize/deserialize <see cref="System.DateTimeOffset"/> to and from JSON.
        /// </summary>
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to serialize/deserialize <see cref="System.DateTimeOffset"/> to and from JSON.
        /// </summary>
        public string ClosedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a <see cref="ProjectDetail"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        public override ProjectDetail Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop uses it to recognise the matching closing token
            // and to pick out only this object's own property names, ignoring names nested deeper
            // inside values it walks past.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader arrives positioned on the value's first token; anything other than an
            // object or array start is rejected with JsonException before any state is built.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Remembered so the loop knows which kind of closing token ends the value it started
            // on.
            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A property that never appears keeps its default Option, which the IsSet checks below
            // count as missing. A property that appears as JSON null is set with a null value,
            // which the nullability checks reject.
            Client.Option<string?> id = default;
            Client.Option<string?> name = default;
            Client.Option<string?> contractNo = default;
            Client.Option<ProjectShape?> shape = default;
            Client.Option<string?> kind = default;
            Client.Option<ProjectStatus?> status = default;
            Client.Option<string?> contractValue = default;
            Client.Option<string?> role = default;
            Client.Option<int?> attention = default;
            Client.Option<System.DateTimeOffset?> asOf = default;
            Client.Option<string?> company = default;
            Client.Option<string?> companyLine = default;
            Client.Option<string?> lastNode = default;
            Client.Option<System.DateTimeOffset?> archivedAt = default;
            Client.Option<Allowed?> allowed = default;
            Client.Option<string?> boqValue = default;
            Client.Option<string?> valueGap = default;
            Client.Option<string?> contractBasis = default;
            Client.Option<string?> costPlusBudget = default;
            Client.Option<double?> feePct = default;
            Client.Option<System.DateTimeOffset?> closedAt = default;
            Client.Option<string?> closedReason = default;
            Client.Option<string?> closedText = default;
            Client.Option<ProjectLayout?> layout = default;
            Client.Option<ProjectTerms?> terms = default;

            // Consumes tokens one at a time, including every token inside nested values that no
            // case handles, until the closing token that matches the start.
            while (utf8JsonReader.Read())
            {
                // An end token closes this value only when it sits at the starting depth; with the
                // object at depth 0, the end of a nested terms object is at depth 1 and does not
                // stop the loop.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same depth rule for a value that began as an array.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start belong to this object; with the object at
                // depth 0 its names are at depth 1, while names inside a nested value sit at depth
                // 2 or more and fall through untouched.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name onto its value, so each case below starts on the value's
                    // first token.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive on the JSON name, and a repeated name
                    // overwrites the earlier value, so the last occurrence wins.
                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which is stored as a
                            // set-but-null Option and rejected after the loop; a number or other
                            // non-string token makes GetString throw InvalidOperationException.
                            // The null-forgiving operator only quiets the compiler.
                            id = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contractNo":
                            contractNo = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "shape":
                            // Delegated to the serializer, which uses whatever converter the
                            // options hold for ProjectShape and leaves the reader on the value's
                            // last token, so the loop's next Read moves on to the following
                            // property.
                            shape = new Client.Option<ProjectShape?>(JsonSerializer.Deserialize<ProjectShape?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            status = new Client.Option<ProjectStatus?>(JsonSerializer.Deserialize<ProjectStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "contractValue":
                            contractValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "role":
                            role = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "attention":
                            // An explicit null becomes a set-but-null Option, rejected later
                            // because attention may not be null; otherwise GetInt32 needs a JSON
                            // number that fits an Int32, so 2.5 or 3000000000 throws
                            // FormatException.
                            attention = new Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "asOf":
                            // Read as a non-nullable DateTimeOffset, so with the default handling
                            // a JSON null fails here with JsonException. Parsing follows the
                            // serializer's date handling and does not use AsOfFormat, which only
                            // affects writing.
                            asOf = new Client.Option<System.DateTimeOffset?>(JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "company":
                            company = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "companyLine":
                            companyLine = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lastNode":
                            lastNode = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "archivedAt":
                            // Same non-nullable read as asOf; archivedAt may be absent, but when
                            // present it must be a date the serializer can parse.
                            archivedAt = new Client.Option<System.DateTimeOffset?>(JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowed":
                            // Nested object read through the options' converter for Allowed; its
                            // inner tokens are consumed by the call, not by this loop.
                            allowed = new Client.Option<Allowed?>(JsonSerializer.Deserialize<Allowed?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "boqValue":
                            boqValue = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "valueGap":
                            valueGap = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "contractBasis":
                            contractBasis = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "costPlusBudget":
                            costPlusBudget = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "feePct":
                            // Same null handling as attention; GetDouble takes any JSON number,
                            // integral or fractional, so 12 and 12.5 both read, while a string
                            // token such as "12" throws InvalidOperationException.
                            feePct = new Client.Option<double?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "closedAt":
                            closedAt = new Client.Option<System.DateTimeOffset?>(JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "closedReason":
                            closedReason = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "closedText":
                            closedText = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "layout":
                            layout = new Client.Option<ProjectLayout?>(JsonSerializer.Deserialize<ProjectLayout?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "terms":
                            terms = new Client.Option<ProjectTerms?>(JsonSerializer.Deserialize<ProjectTerms?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored; if their value is an object or array, the
                        // loop walks through its tokens on later passes without matching any of
                        // them.
                        default:
                            break;
                    }
                }
            }

            // Thirteen properties must appear, and all presence checks run before any null check,
            // so a document missing id and carrying a null name reports id. These failures are
            // ArgumentException, not JsonException.
            if (!id.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(id));

            if (!name.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(name));

            if (!contractNo.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(contractNo));

            if (!shape.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(shape));

            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(kind));

            if (!status.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(status));

            if (!contractValue.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(contractValue));

            if (!role.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(role));

            if (!attention.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(attention));

            if (!asOf.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(asOf));

            if (!company.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(company));

            if (!companyLine.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(companyLine));

            if (!lastNode.IsSet)
                throw new System.ArgumentException("Property is required for class ProjectDetail.", nameof(lastNode));

            // Every buffered property that did appear, required or optional, must not be null;
            // only an absent optional property is allowed.
            if (id.IsSet && id.Value == null)
                throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class ProjectDetail.");

            if (name.IsSet && name.Value == null)
                throw new System.ArgumentNullException(nameof(name), "Property is not nullable for class ProjectDetail.");

            if (contractNo.IsSet && contractNo.Value == null)
                throw new System.ArgumentNullException(nameof(contractNo), "Property is not nullable for class ProjectDetail.");

            if (shape.IsSet && shape.Value == null)
                throw new System.ArgumentNullException(nameof(shape), "Property is not nullable for class ProjectDetail.");

            if (kind.IsSet && kind.Value == null)
                throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ProjectDetail.");

            if (status.IsSet && status.Value == null)
                throw new System.ArgumentNullException(nameof(status), "Property is not nullable for class ProjectDetail.");

            if (contractValue.IsSet && contractValue.Value == null)
                throw new System.ArgumentNullException(nameof(contractValue), "Property is not nullable for class ProjectDetail.");

            if (role.IsSet && role.Value == null)
                throw new System.ArgumentNullException(nameof(role), "Property is not nullable for class ProjectDetail.");

            // For attention, a JSON null is caught here because the read stores null instead of
            // calling GetInt32.
            if (attention.IsSet && attention.Value == null)
                throw new System.ArgumentNullException(nameof(attention), "Property is not nullable for class ProjectDetail.");

            if (asOf.IsSet && asOf.Value == null)
                throw new System.ArgumentNullException(nameof(asOf), "Property is not nullable for class ProjectDetail.");

            if (company.IsSet && company.Value == null)
                throw new System.ArgumentNullException(nameof(company), "Property is not nullable for class ProjectDetail.");

            if (companyLine.IsSet && companyLine.Value == null)
                throw new System.ArgumentNullException(nameof(companyLine), "Property is not nullable for class ProjectDetail.");

            if (lastNode.IsSet && lastNode.Value == null)
                throw new System.ArgumentNullException(nameof(lastNode), "Property is not nullable for class ProjectDetail.");

            // From here the properties are optional: absent passes, while present-with-null
            // throws; for example a complete document that adds "feePct": null fails at the feePct
            // check.
            if (archivedAt.IsSet && archivedAt.Value == null)
                throw new System.ArgumentNullException(nameof(archivedAt), "Property is not nullable for class ProjectDetail.");

            if (allowed.IsSet && allowed.Value == null)
                throw new System.ArgumentNullException(nameof(allowed), "Property is not nullable for class ProjectDetail.");

            if (boqValue.IsSet && boqValue.Value == null)
                throw new System.ArgumentNullException(nameof(boqValue), "Property is not nullable for class ProjectDetail.");

            if (valueGap.IsSet && valueGap.Value == null)
                throw new System.ArgumentNullException(nameof(valueGap), "Property is not nullable for class ProjectDetail.");

            if (contractBasis.IsSet && contractBasis.Value == null)
                throw new System.ArgumentNullException(nameof(contractBasis), "Property is not nullable for class ProjectDetail.");

            if (costPlusBudget.IsSet && costPlusBudget.Value == null)
                throw new System.ArgumentNullException(nameof(costPlusBudget), "Property is not nullable for class ProjectDetail.");

            if (feePct.IsSet && feePct.Value == null)
                throw new System.ArgumentNullException(nameof(feePct), "Property is not nullable for class ProjectDetail.");

            if (closedAt.IsSet && closedAt.Value == null)
                throw new System.ArgumentNullException(nameof(closedAt), "Property is not nullable for class ProjectDetail.");

            if (closedReason.IsSet && closedReason.Value == null)
                throw new System.ArgumentNullException(nameof(closedReason), "Property is not nullable for class ProjectDetail.");

            if (closedText.IsSet && closedText.Value == null)
                throw new System.ArgumentNullException(nameof(closedText), "Property is not nullable for class ProjectDetail.");

            if (layout.IsSet && layout.Value == null)
                throw new System.ArgumentNullException(nameof(layout), "Property is not nullable for class ProjectDetail.");

            if (terms.IsSet && terms.Value == null)
                throw new System.ArgumentNullException(nameof(terms), "Property is not nullable for class ProjectDetail.");


            // Required values are unwrapped from their Options, and for value types from Nullable
            // as well, which the checks above guarantee are present and non-null; the twelve
            // optional values are passed still wrapped, so the constructor also receives whether
            // each was present.
            return new ProjectDetail(id.Value!, name.Value!, contractNo.Value!, shape.Value!.Value!, kind.Value!, status.Value!.Value!, contractValue.Value!, role.Value!, attention.Value!.Value!, asOf.Value!.Value!, company.Value!, companyLine.Value!, lastNode.Value!, archivedAt, allowed, boqValue, valueGap, contractBasis, costPlusBudget, feePct, closedAt, closedReason, closedText, layout, terms);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectDetail"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, ProjectDetail projectDetail, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces; WriteProperties emits only name/value pairs, so
            // it needs a writer that already has an object open.
            writer.WriteStartObject();

            WriteProperties(writer, projectDetail, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectDetail"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectDetail"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ProjectDetail projectDetail, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before the first property is written, so a failure leaves only the
            // start-object token that Write emitted. These nine required members are null-checked;
            // shape, status, attention and asOf are not.
            if (projectDetail.Id == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Id), "Property is required for class ProjectDetail.");

            if (projectDetail.Name == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Name), "Property is required for class ProjectDetail.");

            if (projectDetail.ContractNo == null)
                throw new System.ArgumentNullException(nameof(projectDetail.ContractNo), "Property is required for class ProjectDetail.");

            if (projectDetail.Kind == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Kind), "Property is required for class ProjectDetail.");

            if (projectDetail.ContractValue == null)
                throw new System.ArgumentNullException(nameof(projectDetail.ContractValue), "Property is required for class ProjectDetail.");

            if (projectDetail.Role == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Role), "Property is required for class ProjectDetail.");

            if (projectDetail.Company == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Company), "Property is required for class ProjectDetail.");

            if (projectDetail.CompanyLine == null)
                throw new System.ArgumentNullException(nameof(projectDetail.CompanyLine), "Property is required for class ProjectDetail.");

            if (projectDetail.LastNode == null)
                throw new System.ArgumentNullException(nameof(projectDetail.LastNode), "Property is required for class ProjectDetail.");

            // Optional members are checked only when their Option is set: an unset one is left out
            // of the output, but a set one holding null throws. ArchivedAt, FeePct and ClosedAt
            // have no check here.
            if (projectDetail.AllowedOption.IsSet && projectDetail.Allowed == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Allowed), "Property is required for class ProjectDetail.");

            if (projectDetail.BoqValueOption.IsSet && projectDetail.BoqValue == null)
                throw new System.ArgumentNullException(nameof(projectDetail.BoqValue), "Property is required for class ProjectDetail.");

            if (projectDetail.ValueGapOption.IsSet && projectDetail.ValueGap == null)
                throw new System.ArgumentNullException(nameof(projectDetail.ValueGap), "Property is required for class ProjectDetail.");

            if (projectDetail.ContractBasisOption.IsSet && projectDetail.ContractBasis == null)
                throw new System.ArgumentNullException(nameof(projectDetail.ContractBasis), "Property is required for class ProjectDetail.");

            if (projectDetail.CostPlusBudgetOption.IsSet && projectDetail.CostPlusBudget == null)
                throw new System.ArgumentNullException(nameof(projectDetail.CostPlusBudget), "Property is required for class ProjectDetail.");

            if (projectDetail.ClosedReasonOption.IsSet && projectDetail.ClosedReason == null)
                throw new System.ArgumentNullException(nameof(projectDetail.ClosedReason), "Property is required for class ProjectDetail.");

            if (projectDetail.ClosedTextOption.IsSet && projectDetail.ClosedText == null)
                throw new System.ArgumentNullException(nameof(projectDetail.ClosedText), "Property is required for class ProjectDetail.");

            if (projectDetail.LayoutOption.IsSet && projectDetail.Layout == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Layout), "Property is required for class ProjectDetail.");

            if (projectDetail.TermsOption.IsSet && projectDetail.Terms == null)
                throw new System.ArgumentNullException(nameof(projectDetail.Terms), "Property is required for class ProjectDetail.");

            // Required properties are written unconditionally in a constant order, and each
            // optional one follows in its own constant order when set; Read does not depend on
            // property order.
            writer.WriteString("id", projectDetail.Id);

            writer.WriteString("name", projectDetail.Name);

            writer.WriteString("contractNo", projectDetail.ContractNo);

            // The shape value is turned into its JSON text by ProjectShapeValueConverter rather
            // than through the serializer options, then written as a string property; status below
            // follows the same path.
            string? shapeRawValue = ProjectShapeValueConverter.ToJsonValue(projectDetail.Shape);
            writer.WriteString("shape", shapeRawValue);

            writer.WriteString("kind", projectDetail.Kind);

            string? statusRawValue = ProjectStatusValueConverter.ToJsonValue(projectDetail.Status);
            writer.WriteString("status", statusRawValue);

            writer.WriteString("contractValue", projectDetail.ContractValue);

            writer.WriteString("role", projectDetail.Role);

            // Written as a JSON number, the counterpart of the GetInt32 read.
            writer.WriteNumber("attention", projectDetail.Attention);

            // Formatted with AsOfFormat in the invariant culture: seven fraction digits always
            // appear and K appends the offset, so a time of 09:05:03.25 at offset +02:00 is
            // written as ...T09:05:03.2500000+02:00.
            writer.WriteString("asOf", projectDetail.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("company", projectDetail.Company);

            writer.WriteString("companyLine", projectDetail.CompanyLine);

            writer.WriteString("lastNode", projectDetail.LastNode);

            // Written only when set; the value is unwrapped from its Nullable and formatted with
            // ArchivedAtFormat in the invariant culture.
            if (projectDetail.ArchivedAtOption.IsSet)
                writer.WriteString("archivedAt", projectDetail.ArchivedAtOption.Value!.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Nested objects are written by naming the property and handing the value to the
            // serializer, which applies whatever converter the options hold for that type.
            if (projectDetail.AllowedOption.IsSet)
            {
                writer.WritePropertyName("allowed");
                JsonSerializer.Serialize(writer, projectDetail.Allowed, jsonSerializerOptions);
            }

            // Plain optional strings are written only when set; the earlier check has already
            // rejected a set Option holding null.
            if (projectDetail.BoqValueOption.IsSet)
                writer.WriteString("boqValue", projectDetail.BoqValue);

            if (projectDetail.ValueGapOption.IsSet)
                writer.WriteString("valueGap", projectDetail.ValueGap);

            if (projectDetail.ContractBasisOption.IsSet)
                writer.WriteString("contractBasis", projectDetail.ContractBasis);

            if (projectDetail.CostPlusBudgetOption.IsSet)
                writer.WriteString("costPlusBudget", projectDetail.CostPlusBudget);

            // Written as a JSON number from the set double, the counterpart of GetDouble in Read.
            if (projectDetail.FeePctOption.IsSet)
                writer.WriteNumber("feePct", projectDetail.FeePctOption.Value!.Value);

            // Same pattern as archivedAt, using ClosedAtFormat.
            if (projectDetail.ClosedAtOption.IsSet)
                writer.WriteString("closedAt", projectDetail.ClosedAtOption.Value!.Value.ToString(ClosedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (projectDetail.ClosedReasonOption.IsSet)
                writer.WriteString("closedReason", projectDetail.ClosedReason);

            if (projectDetail.ClosedTextOption.IsSet)
                writer.WriteString("closedText", projectDetail.ClosedText);

            if (projectDetail.LayoutOption.IsSet)
            {
                writer.WritePropertyName("layout");
                JsonSerializer.Serialize(writer, projectDetail.Layout, jsonSerializerOptions);
            }

            // Written through the serializer like allowed and layout, and the last property
            // emitted when it is set.
            if (projectDetail.TermsOption.IsSet)
            {
                writer.WritePropertyName("terms");
                JsonSerializer.Serialize(writer, projectDetail.Terms, jsonSerializerOptions);
            }
        }
    }
}
