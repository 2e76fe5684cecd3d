/*
 * Four org closure statuses numbered 1 to 4; the default 0 is not Requested.
 */
namespace Talrara.Generated.Model;

public enum OrgClosureStatusValue { Requested = 1, Approved = 2, Cancelled = 3, Done = 4 }
