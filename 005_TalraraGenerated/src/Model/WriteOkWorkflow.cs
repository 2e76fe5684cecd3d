using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Encodings.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Polly;
using Polly.Extensions.Http;

using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOkWorkflow
    /// </summary>
    public partial class WriteOkWorkflow : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for "ok"
            /// </summary>
            Ok = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive, so "OK" is rejected.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            // This variant throws for unknown input; the OrDefault variant returns null, and the
            // JSON reader uses that one.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returning null instead of throwing lets the caller choose the failure, and the
            // converter turns it into a JsonException.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Ok is the only member; any other numeric value cast to KindEnum is rejected.
            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public Workflow Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteOkWorkflow {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            // Value is written through its own ToString.
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// A walk around setter to prevent json serializer setting properties after being initialized.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="value"></param>
        [JsonConstructor]
        public WriteOkWorkflow(KindEnum kind, Workflow value)
        {
            Kind = kind;
            Value = value;
        }

        /// <summary>
        /// No field-level rules are checked here; the converter already enforces the required and
        /// non-null fields.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
