using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A sheet&#x27;s stamp on a signing step \&quot;measured\&quot; | \&quot;checked\&quot; | \&quot;endorsed\&quot; | \&quot;approved\&quot;
    /// </summary>
    /// <value>A sheet&#x27;s stamp on a signing step \&quot;measured\&quot; | \&quot;checked\&quot; | \&quot;endorsed\&quot; | \&quot;approved\&quot;</value>
    public enum SheetStageStep
    {
        /// <summary>
        /// Enum Measured for value: measured
        /// </summary>
        Measured = 1,

        /// <summary>
        /// Enum Checked for value: checked
        /// </summary>
        Checked = 2,

        /// <summary>
        /// Enum Endorsed for value: endorsed
        /// </summary>
        Endorsed = 3,

        /// <summary>
        /// Enum Approved for value: approved
        /// </summary>
        Approved = 4
    }

    /// <summary>
    /// Converts <see cref="SheetStageStep"/> to and from the JSON value
    /// </summary>
    public static class SheetStageStepValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="SheetStageStep"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SheetStageStep FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Measured" is not accepted.
            if (value.Equals("measured"))
                return SheetStageStep.Measured;

            if (value.Equals("checked"))
                return SheetStageStep.Checked;

            if (value.Equals("endorsed"))
                return SheetStageStep.Endorsed;

            if (value.Equals("approved"))
                return SheetStageStep.Approved;

            // Unknown text throws here; use FromStringOrDefault to get null instead.
            throw new NotImplementedException($"Could not convert value to type SheetStageStep: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="SheetStageStep"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SheetStageStep? FromStringOrDefault(string value)
        {
            if (value.Equals("measured"))
                return SheetStageStep.Measured;

            if (value.Equals("checked"))
                return SheetStageStep.Checked;

            if (value.Equals("endorsed"))
                return SheetStageStep.Endorsed;

            if (value.Equals("approved"))
                return SheetStageStep.Approved;

            // Null signals an unknown value so callers can raise their own error.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="SheetStageStep"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(SheetStageStep value)
        {
            // These strings must stay in step with FromString so every value round-trips.
            if (value == SheetStageStep.Measured)
                return "measured";

            if (value == SheetStageStep.Checked)
                return "checked";

            if (value == SheetStageStep.Endorsed)
                return "endorsed";

            if (value == SheetStageStep.Approved)
                return "approved";

            // Reached only by a numeric value outside the declared members, such as a cast from 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
