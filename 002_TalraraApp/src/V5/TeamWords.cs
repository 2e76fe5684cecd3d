namespace Talrara.App.V5;

/// <summary>The team's words: role names, and who is from outside.</summary>
/// <remarks>
/// Consultant and client take the shell's names; any other role with a billing name takes that,
/// and the rest read as-is.
/// </remarks>
public static class TeamWords
{
    /// <summary>True when <paramref name="role"/> names a consultant.</summary>
    public static bool External(string role) => role == "consultant";

    /// <summary>The name a role gets everywhere words reach the owner; an unknown role reads as-is.</summary>
    public static string Role(string role) => role switch
    {
        "consultant" => C.T("shell:r12.roles.consultant"),
        "client" => C.T("shell:r12.roles.client"),
        _ when V5Copy.Current.Has("billing:roles." + role) => C.T("billing:roles." + role),
        _ => role
    };
}
