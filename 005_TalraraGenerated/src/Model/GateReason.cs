#pragma warning disable CS1591

using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines GateReason
    /// </summary>
    public enum GateReason
    {
        /// <summary>
        /// Enum Role for value: role
        /// </summary>
        Role = 1,

        /// <summary>
        /// Enum Locked for value: locked
        /// </summary>
        Locked = 2,

        /// <summary>
        /// Enum Baseline for value: baseline
        /// </summary>
        Baseline = 3,

        /// <summary>
        /// Enum Status for value: status
        /// </summary>
        Status = 4,

        /// <summary>
        /// Enum NotOwn for value: not-own
        /// </summary>
        NotOwn = 5,

        /// <summary>
        /// Enum Archived for value: archived
        /// </summary>
        Archived = 6,

        /// <summary>
        /// Enum Live for value: live
        /// </summary>
        Live = 7,

        /// <summary>
        /// Enum InUse for value: in-use
        /// </summary>
        InUse = 8,

        /// <summary>
        /// Enum ProjectArchived for value: project-archived
        /// </summary>
        ProjectArchived = 9,

        /// <summary>
        /// Enum OpenIpc for value: open-ipc
        /// </summary>
        OpenIpc = 10,

        /// <summary>
        /// Enum Decided for value: decided
        /// </summary>
        Decided = 11,

        /// <summary>
        /// Enum DayClosed for value: day-closed
        /// </summary>
        DayClosed = 12,

        /// <summary>
        /// Enum Reversed for value: reversed
        /// </summary>
        Reversed = 13,

        /// <summary>
        /// Enum NotApplicable for value: not-applicable
        /// </summary>
        NotApplicable = 14
    }

    /// <summary>
    /// Converts <see cref="GateReason"/> to and from the JSON value
    /// </summary>
    public static class GateReasonValueConverter
    {
/// <summary>
        /// Parses the JSON string into a strong type
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="GateReason" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static GateReason FromString(string value)
        {
// Matching is ordinal and case-sensitive, so "Role" or " role" finds no member and falls through
// to the throw below. Each wire string maps to exactly one member.
if (value.Equals("role"))
    return GateReason.Role;
if (value.Equals("locked"))
    return GateReason.Locked;
if (value.Equals("baseline"))
    return GateReason.Baseline;
if (value.Equals("status"))
    return GateReason.Status;
if (value.Equals("not-own"))
    return GateReason.NotOwn;
if (value.Equals("archived"))
    return GateReason.Archived;
if (value.Equals("live"))
    return GateReason.Live;
if (value.Equals("in-use"))
    return GateReason.InUse;
if (value.Equals("project-archived"))
    return GateReason.ProjectArchived;
if (value.Equals("open-ipc"))
    return GateReason.OpenIpc;
if (value.Equals("decided"))
    return GateReason.Decided;
if (value.Equals("day-closed"))
    return GateReason.DayClosed;
if (value.Equals("reversed"))
    return GateReason.Reversed;
if (value.Equals("not-applicable"))
    return GateReason.NotApplicable;

            // Unknown text throws here. Callers that must tolerate values added on the server
            // later should use FromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type GateReason: '{value}'");
        }

        /// <summary>
        /// Parses the JSON string into a strong type
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="GateReason?" /></returns>
        public static GateReason? FromStringOrDefault(string value)
        {
// This runs the same ordinal, case-sensitive table as FromString. Any new member has to be added
// here, in FromString and in ToJsonValue, or the round trip breaks.
if (value.Equals("role"))
    return GateReason.Role;
if (value.Equals("locked"))
    return GateReason.Locked;
if (value.Equals("baseline"))
    return GateReason.Baseline;
if (value.Equals("status"))
    return GateReason.Status;
if (value.Equals("not-own"))
    return GateReason.NotOwn;
if (value.Equals("archived"))
    return GateReason.Archived;
if (value.Equals("live"))
    return GateReason.Live;
if (value.Equals("in-use"))
    return GateReason.InUse;
if (value.Equals("project-archived"))
    return GateReason.ProjectArchived;
if (value.Equals("open-ipc"))
    return GateReason.OpenIpc;
if (value.Equals("decided"))
    return GateReason.Decided;
if (value.Equals("day-closed"))
    return GateReason.DayClosed;
if (value.Equals("reversed"))
    return GateReason.Reversed;
if (value.Equals("not-applicable"))
    return GateReason.NotApplicable;
 
            // Unknown text yields null rather than an exception. The JSON converters rely on this
            // null to raise their own JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="GateReason"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string" /></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(GateReason value)
        {
// This is the reverse of the tables above. For example, InUse writes "in-use", and
// FromString("in-use") gives back InUse.
if (value == GateReason.Role)
    return "role";
if (value == GateReason.Locked)
    return "locked";
if (value == GateReason.Baseline)
    return "baseline";
if (value == GateReason.Status)
    return "status";
if (value == GateReason.NotOwn)
    return "not-own";
if (value == GateReason.Archived)
    return "archived";
if (value == GateReason.Live)
    return "live";
if (value == GateReason.InUse)
    return "in-use";
if (value == GateReason.ProjectArchived)
    return "project-archived";
if (value == GateReason.OpenIpc)
    return "open-ipc";
if (value == GateReason.Decided)
    return "decided";
if (value == GateReason.DayClosed)
    return "day-closed";
if (value == GateReason.Reversed)
    return "reversed";
if (value == GateReason.NotApplicable)
    return "not-applicable";

            // Reached for any integer cast to GateReason that has no member, such as 0 or 15,
            // because the members run only from 1 to 14.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}


#pragma warning restore CS1591
