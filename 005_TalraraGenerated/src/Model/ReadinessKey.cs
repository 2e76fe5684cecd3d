using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Talrara.Generated.Client.ClientUtils;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ReadinessKey
    /// </summary>
    public static class ReadinessKeyValueConverter
    {
        // Utility method to convert string to enum values.
        public static ReadinessKey FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Lines-Present" does not match and ends
            // in the exception below.
            if (value.Equals("lines-present"))
                return ReadinessKey.LinesPresent;

            if (value.Equals("prior-certified"))
                return ReadinessKey.PriorCertified;

            if (value.Equals("sheets-approved"))
                return ReadinessKey.SheetsApproved;

            if (value.Equals("no-uncovered"))
                return ReadinessKey.NoUncovered;

            if (value.Equals("rejections-resolved"))
                return ReadinessKey.RejectionsResolved;

            if (value.Equals("variations-decided"))
                return ReadinessKey.VariationsDecided;

            // An unknown key throws here; FromStringOrDefault below returns null instead, and the
            // JSON converters use that form.
            throw new NotImplementedException($"Could not convert value to type ReadinessKey: '{value}'");
        }

        // Utility method to convert nullable string to nullable enum values.
        public static ReadinessKey? FromStringOrDefault(string value)
        {
            // A null argument throws NullReferenceException on Equals, so callers must check for
            // null first, as the JSON converters do.
            if (value.Equals("lines-present"))
                return ReadinessKey.LinesPresent;

            if (value.Equals("prior-certified"))
                return ReadinessKey.PriorCertified;

            if (value.Equals("sheets-approved"))
                return ReadinessKey.SheetsApproved;

            if (value.Equals("no-uncovered"))
                return ReadinessKey.NoUncovered;

            if (value.Equals("rejections-resolved"))
                return ReadinessKey.RejectionsResolved;

            if (value.Equals("variations-decided"))
                return ReadinessKey.VariationsDecided;

            return null;
        }

        // Utility method to convert enums to string values.
        public static string ToJsonValue(ReadinessKey value)
        {
            // Any value outside the six members, such as a cast integer 0 or 7, reaches the throw
            // below.
            if (value == ReadinessKey.LinesPresent)
                return "lines-present";

            if (value == ReadinessKey.PriorCertified)
                return "prior-certified";

            if (value == ReadinessKey.SheetsApproved)
                return "sheets-approved";

            if (value == ReadinessKey.NoUncovered)
                return "no-uncovered";

            if (value == ReadinessKey.RejectionsResolved)
                return "rejections-resolved";

            if (value == ReadinessKey.VariationsDecided)
                return "variations-decided";

            // Keeping this table and the enum in step matters: a new member without a string here
            // serializes as an exception.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A stable, bilingual readiness check key. CONTRACT RULE: never a prose string — the
    /// mobile client localizes the label (ReadinessChecks.label). Keys only ever
    /// leave this type by appending to a list; removing or renaming one is a
    /// breaking change.
    /// </summary>
    /// <value>A stable, bilingual readiness check key. CONTRACT RULE: never a prose string — the mobile client localizes the label (ReadinessChecks.label). Keys only ever leave this type by appending to a list; removing or renaming one is a breaking change.</value>
    public enum ReadinessKey
    {
        /// <summary>
        /// Enum LinesPresent for lines-present
        /// </summary>
        LinesPresent = 1,

        /// <summary>
        /// Enum PriorCertified for prior-certified
        /// </summary>
        PriorCertified = 2,

        /// <summary>
        /// Enum SheetsApproved for sheets-approved
        /// </summary>
        SheetsApproved = 3,

        /// <summary>
        /// Enum NoUncovered for no-uncovered
        /// </summary>
        NoUncovered = 4,

        /// <summary>
        /// Enum RejectionsResolved for rejections-resolved
        /// </summary>
        RejectionsResolved = 5,

        /// <summary>
        /// Enum VariationsDecided for variations-decided
        /// </summary>
        VariationsDecided = 6
    }
}
