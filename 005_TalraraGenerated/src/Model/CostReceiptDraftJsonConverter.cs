/*
 * Converts CostReceiptDraft to and from JSON by hand. Read walks the tokens of one object and
 * keeps only its direct attachmentId and note members, each as a set Option. A missing member
 * stays unset, and a member given as JSON null is rejected. Write opens and closes the object
 * around WriteProperties, which emits a member only when its Option is set. As a result, an absent
 * field round-trips as absent rather than as null.
 */
#nullable enable
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostReceiptDraft" />
    /// </summary>
    public class CostReceiptDraftJsonConverter : System.Text.Json.Serialization.JsonConverter<CostReceiptDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="CostReceiptDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostReceiptDraft Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Direct members of the object sit one level
            // deeper, and the matching closing token is at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value; any other token throws
            // JsonException.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Talrara.Generated.Client.Option<string> attachmentId = default;
            Talrara.Generated.Client.Option<string> note = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the end token that matches the opening one at the same depth, so
                // closing tokens of nested values don't end the loop early.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth check skips nested names. In {"note":"a","x":{"note":"b"}} the inner
                // note is one level too deep and is ignored, so note stays "a".
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value before the switch reads it.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "attachmentId":
                            // GetString returns null for a JSON null, which is stored as a set
                            // Option holding null and rejected after the loop. A number or other
                            // non-string token makes GetString throw.
                            attachmentId = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "note":
                            note = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are skipped. If their value is an object or an array, the
                        // loop walks into it, and the depth check keeps the inner names from
                        // matching.
                        default:
                            break;
                    }
                }
            }

            // A key present with a null value throws ArgumentNullException, not JsonException; a
            // key that is absent passes.
            if (attachmentId.IsSet && attachmentId.Value == null)
                throw new System.ArgumentNullException(nameof(attachmentId), "Property is not nullable for class CostReceiptDraft.");

            if (note.IsSet && note.Value == null)
                throw new System.ArgumentNullException(nameof(note), "Property is not nullable for class CostReceiptDraft.");

            return new CostReceiptDraft(attachmentId, note);
        }

        /// <summary>
        /// Serializes a <see cref="CostReceiptDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costReceiptDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, CostReceiptDraft costReceiptDraft, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, costReceiptDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostReceiptDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costReceiptDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, CostReceiptDraft costReceiptDraft, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A property set to null through its setter has a set Option holding null, so writing
            // it throws here.
            if (costReceiptDraft.AttachmentIdOption.IsSet && costReceiptDraft.AttachmentId == null)
                throw new System.ArgumentNullException(nameof(costReceiptDraft.AttachmentId), "Property is required for class CostReceiptDraft.");

            if (costReceiptDraft.NoteOption.IsSet && costReceiptDraft.Note == null)
                throw new System.ArgumentNullException(nameof(costReceiptDraft.Note), "Property is required for class CostReceiptDraft.");

            // Unset Options are left out entirely, so the output holds only the members that were
            // given.
            if (costReceiptDraft.AttachmentIdOption.IsSet)
                writer.WriteString("attachmentId", costReceiptDraft.AttachmentId!);

            if (costReceiptDraft.NoteOption.IsSet)
                writer.WriteString("note", costReceiptDraft.Note!);
        }
    }
}
