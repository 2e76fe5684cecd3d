/*
 * Three project member access kinds numbered from 1; the default 0 names none.
 */
namespace Talrara.Generated.Model;

public enum ProjectMemberAccess { Assigned = 1, TenantWide = 2, Client = 3 }
