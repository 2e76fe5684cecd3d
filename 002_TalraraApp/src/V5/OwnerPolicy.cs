namespace Talrara.App.V5;

/// <summary>Who may set the office's own policy (company name, account line, the policy days):
/// the office's administrator seat. Everyone else sees the values locked.</summary>
public static class OwnerPolicy
{
    public static bool CanSet(RoleKind role) => role == RoleKind.Admin;
}
