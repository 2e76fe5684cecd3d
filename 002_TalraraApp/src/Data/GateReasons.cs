namespace Talrara.App.Data;

/// <summary>Why a state's <see cref="UiState.AllowedActions"/> gate closed. The wire sends these lowercase as
/// written — not CLR enum names re-cased — so MSBuild CSWinRT, the JS edges and our marshalling translate
/// them to nothing. Strings obey the single-convert-boundary rule: this type is the sole C# source; the TSX
/// twin is <c>sys/pwa/src/lib/gates.ts</c>. A reason the catalog does not comprise degrades to <c>null</c>, so
/// one newer than this client reads as "no explanation", never a crash.</summary>
public static class GateReasons
{
    /// <summary>
    /// Each value is the exact wire string, not a display label. Changing one means clients and the
    /// server no longer agree, and the old reason reads as unrecognised.
    /// </summary>
    public const string Role = "role";
    public const string Locked = "locked";
    public const string Baseline = "baseline";
    public const string Status = "status";
    /// <summary>
    /// The hyphenated form is what the wire carries. It is not re-cased from the member name, so it
    /// must not be "normalised" to match NotOwn.
    /// </summary>
    public const string NotOwn = "not-own";
    public const string Archived = "archived";
    public const string Live = "live";
    public const string InUse = "in-use";
    /// <summary>
    /// This is kept separate from Archived so that an archived project can be told apart from an
    /// archived item.
    /// </summary>
    public const string ProjectArchived = "project-archived";
    public const string OpenIpc = "open-ipc";
    public const string Decided = "decided";
    public const string DayClosed = "day-closed";
    public const string Reversed = "reversed";
    /// <summary>
    /// Any reason added here must also be added to All, because All is the list the drift test
    /// compares with the TS twin.
    /// </summary>
    public const string NotApplicable = "not-applicable";

    /// The comprised set — the TS twin’s <c>GATE_REASONS</c>, which the wire-contract drift test pins the same.
    public static System.Collections.Generic.IReadOnlyList<string> All { get; } =
    [
        Role, Locked, Baseline, Status,
        NotOwn, Archived, Live, InUse, ProjectArchived,
        OpenIpc, Decided, DayClosed, Reversed, NotApplicable
    ];
}

/// <summary>Why an action a state advertises would not commit — the same rule the server enforces, surfaced
/// before the attempt. Recomputed on every event, so it withdraws itself the instant a peer changes the
/// ground under it and the control it explains re-enables. <see cref="Ok"/>: the count runs normally;
/// <see cref="Reason"/> alone marks the one abbreviated step (a multi-grade collection scopes to the first
/// grade), <see cref="Text"/> being its localized sentence; <see cref="Who"/> is the other user present — a
/// person's name on the flag that says the boundary is occupied, <c>null</c> on a colleague's own activity.</summary>
public sealed record Gate(bool Ok, string? Reason = null, string? Text = null, string? Who = null)
{
    /// A permitted step with nothing to say — e.g. the value-before-date path.
    public static Gate Yes { get; } = new(true);

    /// A permitted step that is <i>not</i> the whole of what it stands for — the first grade of several — which
    /// should name that, not blend into an ordinary confirmation.
    public bool Partial => Ok && Reason is not null;
}
