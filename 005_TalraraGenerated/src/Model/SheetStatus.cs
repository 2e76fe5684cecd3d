using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The lifecycle status of a sheet.
    /// </summary>
    /// <value>The lifecycle status of a sheet.</value>
    public enum SheetStatus
    {
        /// <summary>
        /// Enum Draft for value: draft
        /// </summary>
        Draft = 1,

        /// <summary>
        /// Enum Measured for value: measured
        /// </summary>
        Measured = 2,

        /// <summary>
        /// Enum Checked for value: checked
        /// </summary>
        Checked = 3,

        /// <summary>
        /// Enum Approved for value: approved
        /// </summary>
        Approved = 4,

        /// <summary>
        /// Enum Locked for value: locked
        /// </summary>
        Locked = 5
    }

    /// <summary>
    /// Converts <see cref="SheetStatus"/> to and from the JSON value
    /// </summary>
    public static class SheetStatusValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="SheetStatus"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SheetStatus FromString(string value)
        {
            // Matching is ordinal and case-sensitive; "Draft" is rejected.
            if (value.Equals("draft"))
                return SheetStatus.Draft;

            if (value.Equals("measured"))
                return SheetStatus.Measured;

            if (value.Equals("checked"))
                return SheetStatus.Checked;

            if (value.Equals("approved"))
                return SheetStatus.Approved;

            if (value.Equals("locked"))
                return SheetStatus.Locked;

            // Unknown text throws; FromStringOrDefault returns null instead.
            throw new NotImplementedException($"Could not convert value to type SheetStatus: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="SheetStatus"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SheetStatus? FromStringOrDefault(string value)
        {
            // Returns null for any unknown name so the JSON converters can throw JsonException.
            if (value.Equals("draft"))
                return SheetStatus.Draft;

            if (value.Equals("measured"))
                return SheetStatus.Measured;

            if (value.Equals("checked"))
                return SheetStatus.Checked;

            if (value.Equals("approved"))
                return SheetStatus.Approved;

            if (value.Equals("locked"))
                return SheetStatus.Locked;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="SheetStatus"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(SheetStatus value)
        {
            // Each name here must mirror FromString so statuses round-trip unchanged.
            if (value == SheetStatus.Draft)
                return "draft";

            if (value == SheetStatus.Measured)
                return "measured";

            if (value == SheetStatus.Checked)
                return "checked";

            if (value == SheetStatus.Approved)
                return "approved";

            if (value == SheetStatus.Locked)
                return "locked";

            // Reached only by a numeric value not declared in the enum, such as a cast from 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
