/*
 * Maps CpAnomalyKind to and from its hyphenated JSON string, with one converter for the plain enum
 * and one for its nullable form. Both Read methods take the token's string, look it up with
 * CpAnomalyKindValueConverter.FromStringOrDefault and throw JsonException when there is no match.
 * Both Write methods emit the text from ToJsonValue.
 */
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpAnomalyKind" />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OpenApiGenerator", "1.0")]
    public class CpAnomalyKindJsonConverter : global::System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.CpAnomalyKind>
    {
        /// <summary>
        /// Deserializes json to <see cref="global::Talrara.Generated.Model.CpAnomalyKind"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        public override global::Talrara.Generated.Model.CpAnomalyKind Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
        {
            // GetString throws for non-string tokens. A JSON null gives null here, and this
            // non-nullable converter turns that into a JsonException below.
            var enumString = reader.GetString();

            // The null test comes first because FromStringOrDefault calls Equals on its argument.
            // Matching is exact and case-sensitive, so "Duplicate-Receipt" or " missing-receipt"
            // falls through to the throw.
            if (enumString != null && global::Talrara.Generated.Model.CpAnomalyKindValueConverter.FromStringOrDefault(enumString) is global::Talrara.Generated.Model.CpAnomalyKind cpAnomalyKind)
                return cpAnomalyKind;

            throw new global::System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="global::Talrara.Generated.Model.CpAnomalyKind"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAnomalyKind"></param>
        /// <param name="options"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CpAnomalyKind cpAnomalyKind, global::System.Text.Json.JsonSerializerOptions options)
        {
            // ToJsonValue throws NotImplementedException for an undefined number such as 0, so in
            // that case nothing is written.
            writer.WriteStringValue(global::Talrara.Generated.Model.CpAnomalyKindValueConverter.ToJsonValue(cpAnomalyKind).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="global::Talrara.Generated.Model.CpAnomalyKind?" />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OpenApiGenerator", "1.0")]
    public class CpAnomalyKindNullableJsonConverter : global::System.Text.Json.Serialization.JsonConverter<global::Talrara.Generated.Model.CpAnomalyKind?>
    {
        /// <summary>
        /// Deserializes json to <see cref="global::Talrara.Generated.Model.CpAnomalyKind"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="global::System.Text.Json.JsonException"></exception>
        public override global::Talrara.Generated.Model.CpAnomalyKind? Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
        {
            // JSON null is accepted here and becomes a null enum, which is how this converter
            // differs from the one above.
            if (reader.TokenType == global::System.Text.Json.JsonTokenType.Null)
                return null;

            var enumString = reader.GetString();

            // Same lookup as the plain converter, so an unmatched string still throws.
            if (enumString != null && global::Talrara.Generated.Model.CpAnomalyKindValueConverter.FromStringOrDefault(enumString) is global::Talrara.Generated.Model.CpAnomalyKind cpAnomalyKind)
                return cpAnomalyKind;

            throw new global::System.Text.Json.JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="global::Talrara.Generated.Model.CpAnomalyKind?"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpAnomalyKind"></param>
        /// <param name="options"></param>
        public override void Write(global::System.Text.Json.Utf8JsonWriter writer, global::Talrara.Generated.Model.CpAnomalyKind? cpAnomalyKind, global::System.Text.Json.JsonSerializerOptions options)
        {
            // A null enum becomes a JSON null; other values follow the same mapping as the plain
            // converter.
            if (cpAnomalyKind == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(global::Talrara.Generated.Model.CpAnomalyKindValueConverter.ToJsonValue(cpAnomalyKind.Value).ToString());
        }
    }
}
