using System;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// NotifyDeviceChannel
    /// </summary>
    public static class NotifyDeviceChannelValueConverter
    {
        /// <summary>
        /// Converts the string value to the Enum equivalent
        /// </summary>
        public static NotifyDeviceChannel FromString(string value)
        {
            // Matching is exact and case-sensitive, so "SSE" or " sse" falls through to the
            // exception.
            if (value.Equals("sse"))
                return NotifyDeviceChannel.Sse;

            if (value.Equals("apns"))
                return NotifyDeviceChannel.Apns;

            if (value.Equals("wns"))
                return NotifyDeviceChannel.Wns;

            // An unknown string throws NotImplementedException, not JsonException or
            // ArgumentException.
            throw new NotImplementedException($"Could not convert value to type NotifyDeviceChannel: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the nullable Enum equivalent
        /// </summary>
        public static NotifyDeviceChannel? FromStringOrDefault(string value)
        {
            if (value.Equals("sse"))
                return NotifyDeviceChannel.Sse;

            if (value.Equals("apns"))
                return NotifyDeviceChannel.Apns;

            if (value.Equals("wns"))
                return NotifyDeviceChannel.Wns;

            // Unlike FromString, an unknown string gives null, so callers can choose their own
            // error.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="NotifyDeviceChannel"/> to the json value
        /// </summary>
        public static string ToJsonValue(NotifyDeviceChannel value)
        {
            if (value == NotifyDeviceChannel.Sse)
                return "sse";

            if (value == NotifyDeviceChannel.Apns)
                return "apns";

            if (value == NotifyDeviceChannel.Wns)
                return "wns";

            // Reached only by a value cast from an integer that has no case, such as
            // (NotifyDeviceChannel)99.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
