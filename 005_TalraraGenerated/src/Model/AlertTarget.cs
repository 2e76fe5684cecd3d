/*
 * Holds one of five screen-specific target objects and converts it to and from a single flat JSON
 * object. Reading makes two passes over the same object. First, a copy of the reader finds the
 * "screen" key and gives the matching variant's deserializer a further copy that still sits at the
 * object's start. Second, the caller's reader walks to the closing token, checking "screen" as it
 * goes. The first variant built, in a fixed order, becomes the result. Writing opens one object
 * and lets each non-null variant's converter write its fields into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// AlertTarget
    /// </summary>
    public class AlertTarget : IValidatableObject
    {
        /// <summary>
        /// Defines Screen
        /// </summary>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Sync for value: sync
            /// </summary>
            Sync = 1
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum"/>
        /// </summary>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // Equals here compares ordinally and is case-sensitive, so "Sync" does not match. A
            // null value throws NullReferenceException, and any other string ends in
            // NotImplementedException rather than a JSON error.
            if (value.Equals("sync"))
                return ScreenEnum.Sync;

            throw new NotImplementedException($"Could not convert value to type ScreenEnum: \'{value}\'");
        }

        /// <summary>
        /// Returns a <see cref="ScreenEnum?"/>
        /// </summary>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Same match as above, but any other string gives null, which leaves the converter to
            // decide what an unrecognised screen means.
            if (value.Equals("sync"))
                return ScreenEnum.Sync;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ScreenEnum"/> to the json value
        /// </summary>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            // Sync is numbered 1, so default(ScreenEnum), which is 0, is not a named member and
            // falls through to the throw.
            if (value == ScreenEnum.Sync)
                return "sync";

            throw new NotImplementedException($"Value could not be handled: \'{value}\'");
        }

        /// <summary>
        /// Gets or Sets AlertTargetBoq
        /// </summary>
        public AlertTargetBoq? AlertTargetBoq { get; set; }

        /// <summary>
        /// Gets or Sets AlertTargetIpc
        /// </summary>
        public AlertTargetIpc? AlertTargetIpc { get; set; }

        /// <summary>
        /// Gets or Sets AlertTargetPrices
        /// </summary>
        public AlertTargetPrices? AlertTargetPrices { get; set; }

        /// <summary>
        /// Gets or Sets AlertTargetMakebuy
        /// </summary>
        public AlertTargetMakebuy? AlertTargetMakebuy { get; set; }

        /// <summary>
        /// Gets or Sets AlertTargetSync
        /// </summary>
        public AlertTargetSync? AlertTargetSync { get; set; }

        /// <summary>
        /// The internal constructors each set exactly one variant, which leaves building a target
        /// to the converter below; the variant setters are public, so more than one can still be
        /// set afterwards.
        /// </summary>
        internal AlertTarget(AlertTargetBoq alertTargetBoq)
        {
            AlertTargetBoq = alertTargetBoq;
        }

        internal AlertTarget(AlertTargetIpc alertTargetIpc)
        {
            AlertTargetIpc = alertTargetIpc;
        }

        internal AlertTarget(AlertTargetPrices alertTargetPrices)
        {
            AlertTargetPrices = alertTargetPrices;
        }

        internal AlertTarget(AlertTargetMakebuy alertTargetMakebuy)
        {
            AlertTargetMakebuy = alertTargetMakebuy;
        }

        internal AlertTarget(AlertTargetSync alertTargetSync)
        {
            AlertTargetSync = alertTargetSync;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class AlertTarget {\n");
            // Only the class name is printed; the wrapped variant is not included.
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// BaseValidate AlertTarget
        /// </summary>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields no results, so validating a target checks nothing about the variant it holds.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="AlertTarget" />
    /// </summary>
    public class AlertTargetJsonConverter : JsonConverter<AlertTarget>
    {
        /// <summary>
        /// The JsonConverter for type AlertTarget
        /// </summary>
        public AlertTargetJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="AlertTarget" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override AlertTarget Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both passes use this depth to pick out the object's own property names and its own
            // closing token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Set only when "screen" parses to this class's enum, whose only member is Sync.
            Client.Option<AlertTarget.ScreenEnum?> alertTargetScreen = default;

            AlertTargetBoq? alertTargetBoq = default;
            AlertTargetIpc? alertTargetIpc = default;
            AlertTargetMakebuy? alertTargetMakebuy = default;
            AlertTargetPrices? alertTargetPrices = default;
            AlertTargetSync? alertTargetSync = default;

            // Utf8JsonReader is a struct, so this assignment copies its position; reading the copy
            // finds the discriminator without moving the caller's reader.
            Utf8JsonReader discriminatorReader = utf8JsonReader;

            while (discriminatorReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && discriminatorReader.TokenType == JsonTokenType.EndObject && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && discriminatorReader.TokenType == JsonTokenType.EndArray && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (discriminatorReader.TokenType == JsonTokenType.PropertyName && currentDepth == discriminatorReader.CurrentDepth - 1)
                {
                    var propertyName = discriminatorReader.GetString();
                    discriminatorReader.Read();

                    if (propertyName?.Equals("screen") ?? false)
                    {
                        // A non-string screen value makes GetString throw, and a JSON null gives
                        // null, which matches no variant.
                        string? discriminator = discriminatorReader.GetString();

                        // Each match copies the caller's reader, which still sits on the object's
                        // start, so the variant's deserializer reads the whole object, "screen"
                        // included. For example, {"screen":"boq","code":"A1"} builds an
                        // AlertTargetBoq with Code "A1", while the search copy carries on to the
                        // end.
                        if (discriminator?.Equals("boq") ?? false)
                        {
                            Utf8JsonReader alertTargetBoqReader = utf8JsonReader;
                            alertTargetBoq = JsonSerializer.Deserialize<AlertTargetBoq>(ref alertTargetBoqReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ipc") ?? false)
                        {
                            Utf8JsonReader alertTargetIpcReader = utf8JsonReader;
                            alertTargetIpc = JsonSerializer.Deserialize<AlertTargetIpc>(ref alertTargetIpcReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("makebuy") ?? false)
                        {
                            Utf8JsonReader alertTargetMakebuyReader = utf8JsonReader;
                            alertTargetMakebuy = JsonSerializer.Deserialize<AlertTargetMakebuy>(ref alertTargetMakebuyReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("prices") ?? false)
                        {
                            Utf8JsonReader alertTargetPricesReader = utf8JsonReader;
                            alertTargetPrices = JsonSerializer.Deserialize<AlertTargetPrices>(ref alertTargetPricesReader, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("sync") ?? false)
                        {
                            Utf8JsonReader alertTargetSyncReader = utf8JsonReader;
                            alertTargetSync = JsonSerializer.Deserialize<AlertTargetSync>(ref alertTargetSyncReader, jsonSerializerOptions);
                        }
                    }
                }
            }

            // True when a boq, ipc, makebuy or prices variant was built. A sync variant leaves it
            // false, so a sync target must pass the enum check in the second pass: "sync" parses
            // to Sync there and sets alertTargetScreen.
            bool variantRead = !(alertTargetBoq is null && alertTargetIpc is null && alertTargetMakebuy is null && alertTargetPrices is null);

            // This pass moves the caller's reader to the closing token, since a converter must
            // leave the reader at the end of the value it read.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    if (localVarJsonPropertyName == "screen")
                    {
                        string? alertTargetScreenRawValue = utf8JsonReader.GetString();
                        if (alertTargetScreenRawValue != null)
                        {
                            // The enum holds only "sync"; a target whose screen is "boq", "ipc",
                            // "prices" or "makebuy" is accepted when the first pass built its variant.
                            AlertTarget.ScreenEnum? alertTargetScreenValue = AlertTarget.ScreenEnumFromStringOrDefault(alertTargetScreenRawValue);
                            // For example, "screen":"xyz" builds no variant in the first pass and
                            // parses to null here, so the read fails with JsonException.
                            if (alertTargetScreenValue == null && !variantRead)
                                throw new JsonException();

                            if (alertTargetScreenValue != null)
                                alertTargetScreen = new Client.Option<AlertTarget.ScreenEnum?>(alertTargetScreenValue);
                        }
                    }
                }
            }

            // A missing screen, or a null one, throws ArgumentException when no variant was built;
            // when one was built, the first pass has already seen the key.
            if (alertTargetScreen.IsSet == false && !variantRead)
                throw new ArgumentException("Property is required for class AlertTarget.", "screen");

            if (alertTargetScreen.IsSet && alertTargetScreen.Value is null)
                throw new ArgumentNullException("screen", "Property is not nullable for class AlertTarget.");

            // Variants are tried in the order boq, ipc, makebuy, prices, sync, and the first one
            // built is returned.
            if (alertTargetBoq is not null)
                return new AlertTarget(alertTargetBoq);

            if (alertTargetIpc is not null)
                return new AlertTarget(alertTargetIpc);

            if (alertTargetMakebuy is not null)
                return new AlertTarget(alertTargetMakebuy);

            if (alertTargetPrices is not null)
                return new AlertTarget(alertTargetPrices);

            if (alertTargetSync is not null)
                return new AlertTarget(alertTargetSync);

            // Reached only when the first pass built no variant object.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="AlertTarget" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTarget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AlertTarget alertTarget, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Each non-null variant's fields go into this one object through the converter found
            // for its type in the options. WriteProperties is called rather than Write, which for
            // AlertTargetBoq opens an object of its own. First throws if no converter matches, and
            // the cast throws if the first match is of another converter type.
            if (alertTarget.AlertTargetBoq != null)
                ((AlertTargetBoqJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(alertTarget.AlertTargetBoq.GetType()))!).WriteProperties(writer, alertTarget.AlertTargetBoq, jsonSerializerOptions);
            if (alertTarget.AlertTargetIpc != null)
                ((AlertTargetIpcJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(alertTarget.AlertTargetIpc.GetType()))!).WriteProperties(writer, alertTarget.AlertTargetIpc, jsonSerializerOptions);
            if (alertTarget.AlertTargetPrices != null)
                ((AlertTargetPricesJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(alertTarget.AlertTargetPrices.GetType()))!).WriteProperties(writer, alertTarget.AlertTargetPrices, jsonSerializerOptions);
            if (alertTarget.AlertTargetMakebuy != null)
                ((AlertTargetMakebuyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(alertTarget.AlertTargetMakebuy.GetType()))!).WriteProperties(writer, alertTarget.AlertTargetMakebuy, jsonSerializerOptions);
            if (alertTarget.AlertTargetSync != null)
                ((AlertTargetSyncJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(alertTarget.AlertTargetSync.GetType()))!).WriteProperties(writer, alertTarget.AlertTargetSync, jsonSerializerOptions);

            // Writes nothing, so the object holds only the variants' fields.
            WriteProperties(writer, alertTarget, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AlertTarget" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alertTarget"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AlertTarget alertTarget, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
