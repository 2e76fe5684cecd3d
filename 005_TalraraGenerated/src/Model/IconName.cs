#pragma warning disable CS1591

using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines IconName
    /// </summary>
    public enum IconName
    {
        /// <summary>
        /// Enum Alert for value: alert
        /// </summary>
        Alert = 1,

        /// <summary>
        /// Enum Clock for value: clock
        /// </summary>
        Clock = 2,

        /// <summary>
        /// Enum Layers for value: layers
        /// </summary>
        Layers = 3,

        /// <summary>
        /// Enum Doc for value: doc
        /// </summary>
        Doc = 4,

        /// <summary>
        /// Enum Upload for value: upload
        /// </summary>
        Upload = 5,

        /// <summary>
        /// Enum Building for value: building
        /// </summary>
        Building = 6,

        /// <summary>
        /// Enum Check for value: check
        /// </summary>
        Check = 7
    }

    /// <summary>
    /// Converts <see cref="IconName"/> to and from the JSON value
    /// </summary>
    public static class IconNameValueConverter
    {
/// <summary>
        /// Parses the JSON string into a strong type
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="IconName" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static IconName FromString(string value)
        {
// Matching is ordinal and case-sensitive. "Alert" or "ALERT" does not match and reaches the throw
// below.
if (value.Equals("alert"))
    return IconName.Alert;
if (value.Equals("clock"))
    return IconName.Clock;
if (value.Equals("layers"))
    return IconName.Layers;
if (value.Equals("doc"))
    return IconName.Doc;
if (value.Equals("upload"))
    return IconName.Upload;
if (value.Equals("building"))
    return IconName.Building;
if (value.Equals("check"))
    return IconName.Check;

            // Unknown icon text throws. FromStringOrDefault returns null for the same input
            // instead.
            throw new NotImplementedException($"Could not convert value to type IconName: '{value}'");
        }

        /// <summary>
        /// Parses the JSON string into a strong type
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="IconName?" /></returns>
        public static IconName? FromStringOrDefault(string value)
        {
// This mirrors FromString. A new member must be added here, in FromString and in ToJsonValue
// together.
if (value.Equals("alert"))
    return IconName.Alert;
if (value.Equals("clock"))
    return IconName.Clock;
if (value.Equals("layers"))
    return IconName.Layers;
if (value.Equals("doc"))
    return IconName.Doc;
if (value.Equals("upload"))
    return IconName.Upload;
if (value.Equals("building"))
    return IconName.Building;
if (value.Equals("check"))
    return IconName.Check;
 
            // Null signals an unknown name. Both JSON converters turn this null into a
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="IconName"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(IconName value)
        {
// This is the inverse of the parse tables. For example, Building writes "building", which parses
// back to Building.
if (value == IconName.Alert)
    return "alert";
if (value == IconName.Clock)
    return "clock";
if (value == IconName.Layers)
    return "layers";
if (value == IconName.Doc)
    return "doc";
if (value == IconName.Upload)
    return "upload";
if (value == IconName.Building)
    return "building";
if (value == IconName.Check)
    return "check";

            // Reached only for integer casts outside the members 1 to 7, such as (IconName)0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}


#pragma warning restore CS1591
