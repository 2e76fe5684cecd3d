using System.Text.Json;
using Talrara.App.V5;

namespace Talrara.App.Data;

// Plan status + organization lifecycle wire shapes — round 10 slice A (§5 #3/#17/
// #20). Two new server surfaces, neither of which rides /me's lean envelope:
//   - GET /ma/plan              → the calling user's most recent organization
//                                 subscription, or the explicit "none" (old clients
//                                 never see this; the panel owns it, §5 #2).
//   - /ma/org/closure*          → request / revert (7-day grace) / cancel a
//                                 CLOSURE (archive), distinct from round-2 deletion
//                                 (erase the tenant identity, 30-day window).
// Slice B (round 17) extends exports to state/readyAt/expiresAt/bytes/
// downloadUrl/failureText/items[]; the older expiry-only shape still parses so
// the round-2 client keeps working until the panel says otherwise.

// PlanStatus and OrgClosureInfo are declared once, in SupportInfo.cs.

/// <summary>A data-export bundle as the server describes it (§5 #20). Slice A
/// round 2 only ever saw <c>{Id,Ref,ExpiresAt}</c>; slice B's richer lifecycle
/// adds State/ReadyAt/Bytes/DownloadUrl/FailureText. Any field the server does
/// not (yet) send — or cannot send in the current state — is <c>null</c> here.</summary>
public sealed record OrgExportInfo(
    string Id,
    string Ref,
    string State,
    DateTimeOffset RequestedAt)
{
    public DateTimeOffset? ReadyAt { get; init; }
    public DateTimeOffset? ExpiresAt { get; init; }
    public long? Bytes { get; init; }

    public string? DownloadUrl { get; init; }

    /// <summary>Set only once the server has reported the export has failed.</summary>
    public string? FailureText { get; init; }
}

/// <summary>The result of a data-deletion execution (§5 #20): the account is gone,
/// and whether deleting it also brought the whole organization down with it.</summary>
public sealed record AccountDeletedInfo(bool Deleted, bool OrgArchived);

/// <summary>Extra fields a destructive action must carry to the server on top of
/// the bearer token (§5 #20). <paramref name="Code"/> is optional and only
/// meaningful to servers that support TOTP step-up; older servers ignore it.</summary>
public sealed record Reauth(string Password, string? Code = null);

// LifecycleKind is declared once, in ILifecycleClient.cs.

/// <summary>
/// Status defaults to 0 for results built without a server reply, so a nonzero Status means the
/// server answered.
/// </summary>
public sealed record LifecycleResult<T>(
    LifecycleKind Kind, T? Value = default, int Status = 0, string? Detail = null, string? Title = null)
{
    public bool IsOk => Kind == LifecycleKind.Ok;
    /// <summary>
    /// Ok always records 200, whatever success code the server actually sent.
    /// </summary>
    public static LifecycleResult<T> Ok(T value) => new(LifecycleKind.Ok, value, 200);

    /// <summary>Re-kind this result for a body-less caller (DELETE / PUT-revert):
    /// only the failure half carries over, which is all such a caller needs.</summary>
    public LifecycleResult<TOther> As<TOther>() => new(Kind, default, Status, Detail, Title);
}

/// <summary>Offline parsers + request-body shaping for the Org Lifecycle surfaces
/// (§5 #17/#3/#20). Pure functions over the wire shapes, like <see cref="WireCostPlus"/>
/// — so a server that grows a field never breaks an older parse.</summary>
public static class WireR10
{
    /// <summary>
    /// /me's identity, including the admin-banner objects — trial, renewal,
    /// announcement, maintenance. Every object is independently drop-safe: an absent
    /// or non-object key leaves that field <c>null</c>.
    /// </summary>
    public static IdentityInfo Identity(JsonElement e)
    {
        // Access and AccessUntil use the OrNull readers, so their absence stays null instead of
        // taking a default.
        IdentityInfo identity = new(Wire.Str(e, "personId"), Wire.Str(e, "name"), Wire.Str(e, "role"),
            Wire.Str(e, "tenantId")) { Access = Wire.StrOrNull(e, "access"), AccessUntil = Wire.StampOrNull(e, "accessUntil") };
        // Each banner and advisory field is decoded independently, so a malformed object nulls
        // that one field and leaves the rest of the identity intact.
        identity = identity with { Mfa = Wire.Prop(e, "mfa") is { ValueKind: JsonValueKind.Object } m ? Mfa(m) : null };
        // A trial or renewal object without a parseable endsAt is dropped to null as a whole, so
        // the banner never shows a countdown with no end.
        identity = identity with { Trial = Wire.Prop(e, "trial") is { ValueKind: JsonValueKind.Object } t &&
            Wire.StampOrNull(t, "endsAt") is { } tEnds
            ? new TrialInfo(tEnds, Wire.Int(t, "seats", 0)) : null };
        // daysLeft falls back to 0 when absent, so a renewal with only endsAt still parses.
        identity = identity with { Renewal = Wire.Prop(e, "renewal") is { ValueKind: JsonValueKind.Object } r &&
            Wire.StampOrNull(r, "endsAt") is { } rEnds
            ? new RenewalInfo(rEnds, Wire.Int(r, "daysLeft", 0)) : null };
        // Unlike trial and renewal, an announcement needs only to be an object: its endsAt may be
        // null and the banner stays up with no end.
        identity = identity with { Announcement = Wire.Prop(e, "announcement") is { ValueKind: JsonValueKind.Object } a
            ? new AnnouncementInfo(Wire.Str(a, "textAr"), Wire.Str(a, "textEn"), Wire.Str(a, "severity"),
                Wire.StampOrNull(a, "endsAt"))
            : null };
        identity = identity with { Maintenance = Wire.Prop(e, "maintenance") is { ValueKind: JsonValueKind.Object } mn
            ? new MaintenanceInfo(Wire.Flag(mn, "on"), Wire.Str(mn, "message")) : null };
        identity = identity with { MustChangePassword = Wire.Flag(e, "mustChangePassword") };
        identity = identity with { SupportAccess = Wire.Prop(e, "supportAccess") is { ValueKind: JsonValueKind.Object } s ? SupportAccess(s) : null };
        identity = identity with { ProjectAllowance = Wire.Prop(e, "projectAllowance") is { ValueKind: JsonValueKind.Object } p ? WireR14.Allowance(p) : null };

        return identity;
    }

    /// <summary>(round 13, §5 #10): a tenant-scoped support-access GRANT, mapped off
    /// <c>/me</c>'s <c>identity.supportAccess</c>. <c>null</c> = no active grant; a
    /// grant without <c>expiresAt</c> is refused.</summary>
    public static SupportAccessInfo? SupportAccess(JsonElement e) =>
        Wire.StampOrNull(e, "expiresAt") is not { } expiresAt
            ? null
            : new SupportAccessInfo(
                Wire.Str(e, "grantId"),
                Wire.Str(e, "scope"),
                expiresAt,
                Wire.Flag(e, "breakGlass"));

    /// <summary>(round 13, §5 #10): the MFA ENFORCEMENT advisory
    /// (<c>identity.mfa</c>) — DISTINCT from the bare <c>mfa.enabled</c> status. A
    /// tenant that has <c>enabled</c> TOTP but is not yet <c>enforced</c> is otherwise
    /// indistinguishable from one with no second factor at all. Pure parser, no behaviour.</summary>
    public static MfaAdvisoryInfo? Mfa(JsonElement e) =>
        new(Wire.Flag(e, "required"),
            Wire.Flag(e, "enrolled"),
            Wire.Flag(e, "enforced"),
            Wire.StampOrNull(e, "graceUntil"),
            Wire.StrOrNull(e, "message"));

    /// <summary>
    /// Each payment channel carries its own enabled flag, so a disabled channel is still decoded
    /// and kept in the list.
    /// </summary>
    public static PublicSupportInfo Support(JsonElement e) =>
        new(Wire.List(e, "paymentChannels", c => new PaymentChannelInfo(
                Wire.Str(c, "name"), Wire.Str(c, "number"), Wire.Str(c, "note"), Wire.Flag(c, "enabled"))),
            Wire.Str(e, "whatsapp"), Wire.Str(e, "hours"));

    /// <summary>
    /// A missing or non-object subscription key maps to PlanStatus.None, never to an error.
    /// SeatsPaid is read with a default of 0; whether the subscription exists is its status text
    /// (PlanStatus.Exists).
    /// </summary>
    public static PlanStatus Plan(JsonElement e) =>
        Wire.Prop(e, "subscription") is { ValueKind: JsonValueKind.Object } sub
            ? new PlanStatus(Wire.Str(sub, "planType"), Wire.Str(sub, "status"), Wire.Int(sub, "seatsPaid", 0),
                Wire.StampOrNull(sub, "periodEnd"), Wire.StampOrNull(sub, "graceEndsAt"), Wire.Flag(sub, "trial"))
            : PlanStatus.None;

    /// <summary>
    /// Reads only the bare enabled flag; the enforcement advisory comes from Mfa instead.
    /// </summary>
    public static bool MfaEnabled(JsonElement e) => Wire.Flag(e, "enabled");

    /// <summary>
    /// Unlike ClosureStatus, this parser reads requestedAt and scheduledAt with Stamp rather than
    /// StampOrNull, so it is called only on an element already known to be a closure object.
    /// </summary>
    public static OrgClosureInfo Closure(JsonElement e) =>
        new(Wire.Str(e, "id"), Wire.Str(e, "status"), Wire.Stamp(e, "requestedAt"),
            Wire.Stamp(e, "scheduledAt"), Wire.Str(e, "reason"));

    /// <summary>
    /// (round-12, §5 #3 slice C) — the <c>closure</c> object of GET /ma/org/closure.
    /// <c>null</c> when the server reports no closure object (view says "No request
    /// yet", §5 #3) — drop-safe like every other parser here: unknown siblings are ignored.
    /// </summary>
    public static OrgClosureInfo? ClosureStatus(JsonElement e) =>
        Wire.Prop(e, "closure") is { ValueKind: JsonValueKind.Object } c ? Closure(c) : null;

    /// <summary>
    /// Id, ref, state and requestedAt go through the non-nullable readers; the remaining fields use
    /// the OrNull readers so the older expiry-only shape still parses.
    /// </summary>
    public static OrgExportInfo Export(JsonElement e) =>
        new(Wire.Str(e, "id"), Wire.Str(e, "ref"), Wire.Str(e, "state"), Wire.Stamp(e, "requestedAt"))
        {
            ReadyAt = Wire.StampOrNull(e, "readyAt"),
            ExpiresAt = Wire.StampOrNull(e, "expiresAt"),
            Bytes = Wire.Prop(e, "bytes") is { ValueKind: JsonValueKind.Number } bv && bv.TryGetInt64(out long b) ? b : null,
            DownloadUrl = Wire.StrOrNull(e, "downloadUrl"),
            FailureText = Wire.StrOrNull(e, "failureText"),
        };

    /// <summary>
    /// A missing items list is handed to Wire.List, whose result is what callers see; each element
    /// goes through Export unchanged.
    /// </summary>
    public static IReadOnlyList<OrgExportInfo> Exports(JsonElement e) =>
        Wire.List(e, "items", Export);

    /// <summary>
    /// Both flags go through Wire.Flag, so an absent orgArchived reads the same as an explicit
    /// false.
    /// </summary>
    public static AccountDeletedInfo Deleted(JsonElement e) =>
        new(Wire.Flag(e, "deleted"), Wire.Flag(e, "orgArchived"));

    /// <summary>(round-12, §5 #3 slice C): POST /ma/org/transfer-owner
    /// → 200 {ownerId}. Named so the call site reads by intent, and so the slice-C
    /// transfer-owner screen decodes its OWN 200 through this one place rather than
    /// reaching into the wire dictionary by hand.</summary>
    public static string Transferred(JsonElement e) => Wire.Str(e, "ownerId");

    /// <summary>Request body for the destructive org-lifecycle verbs. Always carries
    /// the account password — the server's single re-auth shape for every
    /// destructive action (§5 #20) — plus a TOTP code only when the user supplied one,
    /// because a <c>"code": ""</c> on a non-TOTP server is indistinguishable from the
    /// server itself refusing a real code.</summary>
    public static Dictionary<string, string> ReauthBody(Reauth reauth)
    {
        // A null Reauth is rejected up front; the password itself is put into the body as given.
        ArgumentNullException.ThrowIfNull(reauth);
        // Ordinal comparison keeps the wire keys exactly as spelled, with no culture or case
        // folding.
        Dictionary<string, string> body =
            new(StringComparer.Ordinal) { ["password"] = reauth.Password };
        // The code key is added only when CodeOf yields a non-empty string, so a null or blank
        // code leaves the body with the password alone.
        if (LifecycleModel.CodeOf(reauth.Code) is { Length: > 0 } code)
            body["code"] = code;
        return body;
    }
}
