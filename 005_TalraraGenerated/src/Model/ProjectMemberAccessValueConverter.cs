using System;

namespace Talrara.Generated.Model;

/// <summary>
/// Converts an enum
/// </summary>
public static class ProjectMemberAccessValueConverter
{
    /// <summary>
    /// Returns a <see cref="ProjectMemberAccess"/> from a string value
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="ProjectMemberAccess"/></returns>
    public static ProjectMemberAccess FromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "Assigned" or "TENANTWIDE" is not accepted.
        if (value.Equals("assigned")) return ProjectMemberAccess.Assigned;
        if (value.Equals("tenantWide")) return ProjectMemberAccess.TenantWide;
        if (value.Equals("client")) return ProjectMemberAccess.Client;
        // Unknown text throws instead of mapping to a default member.
        throw new NotImplementedException($"Could not convert value to type ProjectMemberAccess: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="ProjectMemberAccess?"/> from a string value
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="ProjectMemberAccess"/></returns>
    public static ProjectMemberAccess? FromStringOrDefault(string value)
    {
        if (value.Equals("assigned")) return ProjectMemberAccess.Assigned;
        if (value.Equals("tenantWide")) return ProjectMemberAccess.TenantWide;
        if (value.Equals("client")) return ProjectMemberAccess.Client;
        // Returns null for unknown text so callers can choose their own failure.
        return null;
    }

    /// <summary>
    /// Converts the <see cref="ProjectMemberAccess"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(ProjectMemberAccess value)
    {
        // An enum value outside the three named members throws rather than writing a number.
        if (value == ProjectMemberAccess.Assigned) return "assigned";
        if (value == ProjectMemberAccess.TenantWide) return "tenantWide";
        if (value == ProjectMemberAccess.Client) return "client";
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
