using Talrara.Generated.Client;
using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The outcome of garvalor_ipc_list_journal.
    /// </summary>
    public class ReadOutcomeJournalEntryList : IValidatableObject
    {
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is ordinal and case sensitive, and only the kind strings are accepted;
            // anything else throws.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // A null value throws NullReferenceException at the Equals call above instead of
            // reaching this line.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This is the non-throwing form used by the JSON converter: an unknown value gives
            // null, which the converter turns into a JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Returns a <see cref="string"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// The constructors are internal, so instances are built by the converter; each one sets
        /// exactly one variant and leaves the other three null.
        /// </summary>
        internal ReadOutcomeJournalEntryList(global::Talrara.Generated.Model.ReadOkJournalEntryList readOkJournalEntryList)
        {
            ReadOkJournalEntryList = readOkJournalEntryList;
        }
        internal ReadOutcomeJournalEntryList(global::Talrara.Generated.Model.ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeJournalEntryList(global::Talrara.Generated.Model.ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeJournalEntryList(global::Talrara.Generated.Model.ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// The setters are public, so after construction more than one variant can be set; the
        /// converter writes every one that is non-null.
        /// </summary>
        public global::Talrara.Generated.Model.ReadOkJournalEntryList? ReadOkJournalEntryList { get; set; }

        public global::Talrara.Generated.Model.ReadEmpty? ReadEmpty { get; set; }

        public global::Talrara.Generated.Model.ReadFailed? ReadFailed { get; set; }

        public global::Talrara.Generated.Model.ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The output lists no members, so it is the same whatever variant the instance holds.
            sb.Append("class ReadOutcomeJournalEntryList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked; the sequence is always empty.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// Allowed values for the kind property
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 2,

            /// <summary>
            /// Enum Empty for value: empty
            /// </summary>
            Empty = 3,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 4,
        }

        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
