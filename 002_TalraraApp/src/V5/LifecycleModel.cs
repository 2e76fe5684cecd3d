using System.Globalization;
using System.Text;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// What the v5 page decides — without WinUI, so the test project runs it.
/// </summary>
public static class LifecycleModel
{
    /// <summary>The live web's origin — the only host a server <c>next</c>/<c>path</c>
    /// value may navigate to (<c>WebSession.UsableUrl</c>), and the authority for the
    /// links opened beside that surface. One constant, not restated per call site.</summary>
    public const string WebOrigin = "https://app.fenririx.com";

    /// <summary>The plan surface: "you can pay from here."</summary>
    public static System.Uri BillingPage => BillingModel.ManagePage;

    /// <summary>The auth pages the check-in banner's two joins are "one tap" away
    /// from — the SAME world <c>Program.authPage</c> opens at off-session, so
    /// forgot-password joins the banner to its destination instead of relying
    /// on the word of the sentence that tells you to press it.</summary>
    public static System.Uri ForgotPage { get; } =
        new("https://app.fenririx.com/ar/reset?forgot=1");

    /// <summary>
    /// Sign-up and forgot-password are the check-in banner's two joins, both on the WebOrigin host.
    /// </summary>
    public static System.Uri SignupPage { get; } =
        new("https://app.fenririx.com/ar/signup");

    /// <summary>
    /// Opened outside the app rather than handled in it, so this client never builds the deletion
    /// request itself.
    /// </summary>
    public static System.Uri DeletionRequestPage { get; } =
        new("https://app.fenririx.com/ar/account-deletion");

    /// <summary>Two-factor is NOT the account page's job: SECURITY_AND_2FA
    /// routes mfa/setup and mfa/recovery-codes HERE. Pointing the MFA banner
    /// at /account opened a page that never answers the banner's own "set it up".</summary>
    public static System.Uri TwoFactorPage { get; } =
        new("https://app.fenririx.com/ar/account/two-factor");

    /// <summary>
    /// The contact and support-access pages sit on the same host as the rest, so SafeLink-style
    /// checks are not needed for these constants.
    /// </summary>
    public static System.Uri ContactPage { get; } =
        new("https://app.fenririx.com/ar/contact");

    public static System.Uri SupportAccessPage { get; } =
        new("https://app.fenririx.com/ar/settings/support");

    /// <summary>The refusal keys this client owns. Everything else in the catalogue
    /// is slugified (<c>reauth_failed</c> → <c>lifecycle.reauthFailed</c>) — the
    /// "exact machine string" rule means ONE spelling, and the server's catalogue is
    /// where it's written. Kebab codes (<c>organisation-closing</c>) slugify too.
    /// <c>code_required</c> joined the set when D.2's rung surfaced as a literal.</summary>
    public static System.Collections.Generic.IReadOnlyDictionary<string, string> Slugs { get; } =
        new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.Ordinal)
        {
            ["reauth_failed"] = "reauthFailed", ["confirm_mismatch"] = "confirmMismatch",
            ["owner_must_transfer"] = "ownerMustTransfer",
            ["close_office_instead"] = "closeOfficeInstead",
            ["owner_cannot_leave"] = "ownerCannotLeave", ["owner_only"] = "ownerOnly",
            ["transfer_target"] = "transferTarget", ["no_closure"] = "noClosure",
            ["archive_forbidden"] = "archiveForbidden", ["archive_running"] = "archiveRunning",
            ["organisation_closing"] = "closingReadOnly",
            ["organisation-closing"] = "closingReadOnly",
            ["email_invalid"] = "emailInvalid",
        };

    /// <summary>Ticks → days, rounded UP — nobody is told they have zero days left
    /// while they have eighteen hours (the checkin trial rule).</summary>
    private const long DayTicks = TimeSpan.TicksPerDay;

    /// <summary>
    /// A positive remainder rounds up, so one tick left is 1 day and 25 hours is 2; now at or past
    /// the end gives 0, and no end gives null.
    /// </summary>
    public static int? DaysUntil(DateTimeOffset? endsAt, DateTimeOffset now) =>
        endsAt is not { } e ? null
            : (e - now).Ticks <= 0 ? 0 : (int)(((e - now).Ticks + DayTicks - 1) / DayTicks);

    /// <summary>Trial days left, <c>null</c> once closed or absent — separated
    /// from the banner so the <c>checkin</c> language rule below is testable.</summary>
    public static int? TrialDaysLeft(TrialInfo? trial, DateTimeOffset now) =>
        trial is not null && trial.EndsAt > now
            ? DaysUntil(trial.EndsAt, now) : null;

    /// <summary>Severity → tone, field for field with the web's <c>tone()</c> —
    /// critical → danger, warning → warn, EVERYTHING else → info. If the web
    /// later grows a fourth value the summary's unknown-value branch already
    /// tells US, and this mirror grows with it.</summary>
    public static NoticeTone AnnouncementTone(string severity) => severity switch
    {
        "critical" => NoticeTone.Danger,
        "warning" => NoticeTone.Warn,
        _ => NoticeTone.Info,
    };

    /// <summary>The identity of a MESSAGE — djb2 of severity + text + end instant,
    /// base-36 like the web's <c>ack.ts</c> (same shape, own constant). Keyed on
    /// THIS text, so a different message asks again and re-wording asks again.</summary>
    public static string AnnouncementKey(AnnouncementInfo a)
    {
        // A null message has no identity to key on, so it throws rather than hashing an empty
        // basis.
        ArgumentNullException.ThrowIfNull(a);
        // The end instant is written in UTC with invariant culture so the same message keys alike
        // whatever the machine's zone or locale; a missing end adds nothing after the last
        // separator.
        string basis = a.Severity + "|" + a.TextAr + "|"
            + a.EndsAt?.UtcDateTime.ToString(
                "yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        // djb2: start at 5381, then h = h*33 + c for each char, wrapping in unchecked int
        // arithmetic rather than throwing on overflow.
        int h = 5381;
        foreach (char c in basis) h = unchecked((h << 5) + h + c);
        // Reinterpreted as uint so a negative hash still prints as plain base-36 digits with no
        // minus sign.
        return "mq-ann-" + Base36(unchecked((uint)h));
    }

    /// <summary>Empty → hidden (a present-but-blank text means nothing to read).
    /// Ended → hidden IN THIS MOMENT, not at the next summary — a message that
    /// expires while the app is open stops being shown.</summary>
    public static bool AnnouncementLive(AnnouncementInfo? a, DateTimeOffset now) =>
        a is not null && a.TextAr.Trim().Length > 0
        && (a.EndsAt is not { } end || end > now);

    /// <summary>The widened support window — the one loud strip above everything.</summary>
    public static SupportBannerInfo? SupportBanner(SupportAccessInfo? access, DateTimeOffset now) =>
        access is not null && access.ExpiresAt > now
            ? new SupportBannerInfo(
                access.BreakGlass ? "shell:r13.support.titleBreakGlass" : "shell:r13.support.title",
                access.Figures ? "shell:r13.support.scopeFigures" : "shell:r13.support.scopeSummary",
                access.ExpiresAt, access.BreakGlass)
            : null;

    /// <summary>The second-factor nudge — shown only while MFA is owed: required
    /// and not yet enrolled; the grace date only while not yet enforced.</summary>
    public static MfaBannerInfo? MfaBanner(MfaAdvisoryInfo? mfa) =>
        mfa is { Required: true, Enrolled: false }
            ? new MfaBannerInfo(mfa.Enforced, mfa.Enforced ? null : mfa.GraceUntil, mfa.Message)
            : null;

    /// <summary>The BANNERS' order — the web's send order (offline, then the
    /// support window, the message, MFA, the trial line), mirrored because neither
    /// end holds a separate ordering constant to drift towards. Pure over the
    /// summary: the minute-tick test swaps the clock under one summary, so the
    /// scenario runs the answer it would produce at that MINUTE.</summary>
    public static IReadOnlyList<BannerId> BannerOrder(
        IdentityInfo? id, bool maintenanceHeard, IReadOnlySet<string>? dismissed,
        DateTimeOffset now)
    {
        // Order of the adds below IS the display order; inserting a check elsewhere reorders the
        // banners.
        var ids = new List<BannerId>();
        // Maintenance is tested before the null-identity return, so it can show even with no
        // signed-in identity.
        if (!maintenanceHeard && id?.Maintenance?.On == true) ids.Add(BannerId.Maintenance);
        if (id is null) return ids;
        if (SupportBanner(id.SupportAccess, now) is not null) ids.Add(BannerId.SupportAccess);
        // A dismissed message stays hidden only while its key matches; new text or a new end
        // instant brings it back.
        if (AnnouncementLive(id.Announcement, now)
            && (dismissed is null || !dismissed.Contains(AnnouncementKey(id.Announcement)))) ids.Add(BannerId.Announcement);
        if (MfaBanner(id.Mfa) is not null) ids.Add(BannerId.Mfa);
        // Trial and renewal are exclusive: a live trial suppresses the renewal banner, and renewal
        // shows only for zero or more days left.
        if (TrialDaysLeft(id.Trial, now) is not null) ids.Add(BannerId.Trial);
        else if (id.Renewal is { DaysLeft: >= 0 }) ids.Add(BannerId.Renewal);
        return ids;
    }

    /// <summary>The countdown's tone — the web's rule, one rung: ≤3 days is the
    /// amber carrying «تجديد قريب», more days is the ordinary statement of fact
    /// (green is the web's STATUS tone; a banner is not a status row).</summary>
    public static NoticeTone CountdownTone(int daysLeft) =>
        daysLeft <= 3 ? NoticeTone.Warn : NoticeTone.Info;

    /// <summary>The renewal button's TWO branches, the web's shape: a practice can
    /// renew in the app; an employee cannot. Capability decides — <c>null</c> or
    /// absent reads as renewable, so whoever may act IS offered the tap.</summary>
    public static RenewChoice RenewAction(bool? canRenew, string? ownerName) =>
        canRenew == false
            ? new RenewChoice(false, ownerName?.Trim() is { Length: > 0 } n ? n : null)
            : new RenewChoice(true, null);

    /// <summary>Does this role wear the owner's word? The word exactly or the word
    /// followed by a space — never a bare prefix, so a longer title that merely
    /// starts with it does not masquerade as an owner on a trial banner.</summary>
    public static bool IsOwnerWord(string? role, string ownerWord)
    {
        // An empty owner word matches nothing, rather than matching every role through StartsWith.
        ArgumentNullException.ThrowIfNull(ownerWord);
        // Both the exact test and the prefix test run on the trimmed role, so stray surrounding
        // spaces do not block a match.
        string r = (role ?? string.Empty).Trim();
        return ownerWord.Length > 0
            && (r == ownerWord || r.StartsWith(ownerWord + " ", StringComparison.Ordinal));
    }

    /// <summary>The owner's NAMED person: the first LIVE member of the roster
    /// wearing the owner's word — never inferred, never hardcoded.</summary>
    public static string? OwnerNameOf(IEnumerable<Person>? people, string ownerWord) =>
        people?.FirstOrDefault(p => IsOwnerWord(p.Role, ownerWord) && p.ArchivedAt is null)?.Name;

    /// <summary>The transfer list — colleagues only: never the owner, never the
    /// leaver, never an archived editor (the server answers the same on all three).</summary>
    public static IReadOnlyList<Person> TransferTargets(
        IEnumerable<Person>? people, string? personId, string ownerWord)
    {
        // A fresh list wrapped read-only, so callers cannot change the roster through the result.
        var rows = new List<Person>();
        // A null person id compares to the empty string, so no one is dropped as the leaver when
        // no id is given.
        rows.AddRange((people ?? Array.Empty<Person>())
            .Where(p => p.Id != (personId ?? string.Empty)
                        && !IsOwnerWord(p.Role, ownerWord) && p.ArchivedAt is null));
        return rows.AsReadOnly();
    }

    /// <summary>The code as sent — whitespace removed, <b>Arabic-Indic digits folded
    /// to ASCII first</b>. A Qatari thumb on an Arabic layout produces ٤٢٠١٦٩; the
    /// shape gate accepts exactly 6 digits, so storing the raw keystrokes refused a
    /// correctly-typed code. Null when empty (then the field is omitted, not sent
    /// empty).</summary>
    public static string? CodeOf(string? code)
    {
        // Null, empty or whitespace-only input all become null, so the field is omitted.
        if (string.IsNullOrWhiteSpace(code)) return null;
        // Each Arabic-Indic or extended digit maps by offset from its own zero, e.g. ٤ → 4; every
        // other non-space char passes through unchanged.
        var b = new StringBuilder(code.Length);
        foreach (char c in code)
            if (!char.IsWhiteSpace(c))
                b.Append(c switch
                {
                    >= '٠' and <= '٩' => (char)('0' + (c - '٠')),   // ARABIC-INDIC DIGIT ZERO
                    >= '۰' and <= '۹' => (char)('0' + (c - '۰')),   // EXTENDED ARABIC-INDIC (fa/ur)
                    _ => c,
                });
        // Kept as a guard for input that holds only whitespace characters.
        return b.Length == 0 ? null : b.ToString();
    }

    /// <summary>The longest code the code box takes: a recovery code's 40 characters (a TOTP code is 6).</summary>
    public const int OtpLength = 40;

    /// <summary>The 2FA SHAPE gate, mirroring the server pattern so an unshaped
    /// code is refused HERE instead of spending a verification on its way to a
    /// refusal — 6 digits or a recovery code, else 8..40 of letters/digits/hyphen.</summary>
    public static bool CodeShapeOk(string? code)
    {
        // Shape is judged on the folded code, so ٤٢٠١٦٩ passes as 420169.
        string c = CodeOf(code) ?? string.Empty;
        // Exactly 6 ASCII digits is a TOTP code; 7 digits fails both arms, since the recovery arm
        // starts at 8 characters.
        return (c.Length == 6 && c.All(char.IsAsciiDigit))
            || (c.Length is >= 8 and <= OtpLength
                && c.All(ch => char.IsAsciiLetterOrDigit(ch) || ch == '-'));
    }

    /// <summary>Is a code needed at all — the SUMMARY's bit, or UNKNOWN?
    /// UNKNOWN is needed: treating "didn't say" as "not needed" sends NO code for
    /// an account that has not turned second factor off, and the server refuses
    /// every destructive act that way. Asking is the question no session can guess.</summary>
    public static bool CodeRequired(bool? twoFactorOn) => twoFactorOn != false;

    /// <summary>The destructive/most-sensitive re-check gate — the rung the server
    /// DEMANDS before it will answer any of this (D.2): the ENTRY shared by delete,
    /// office export and branch archive, so all three are one guard row. Returns one
    /// FIXED KEY per failing field — the same text every entry point shows for
    /// the same miss, resolved at render time — so a locale switch re-labels
    /// without re-entering.</summary>
    public static (string? passwordProblem, string? codeProblem) ReauthProblems(
        string? password, string? code, bool needsCode) =>
        (string.IsNullOrEmpty(password) ? "lifecycle:reauth.passwordMissing" : null,
         (code ?? string.Empty).Trim() is { Length: > 0 } c && !CodeShapeOk(c)
             ? "lifecycle:reauth.codeShape"
             : needsCode && (code ?? string.Empty).Trim().Length == 0
                 ? "lifecycle:reauth.codeMissing" : null);

    /// <summary>The typed confirmation phrase's gate, the one shape every destructive
    /// screen shares — the PHRASE, or the word that means the same: DELETE. Runs of
    /// whitespace are collapsed and the tatweel (ـ) dropped on BOTH sides, because a
    /// phrase that renders with a space or a stretch the user did not produce is not
    /// a mismatch — it is the same phrase in a different cell.</summary>
    public static bool DeleteConfirmOk(string? typed, string phrase)
    {
        // The tatweel is removed before splitting, and splitting on default whitespace drops empty
        // runs, so "a  b" and " a b " both normalise to "a b".
        static string Norm(string s) => string.Join(' ', s.Replace("ـ", string.Empty, StringComparison.Ordinal).Split(
            default(char[]), StringSplitOptions.RemoveEmptyEntries));
        // A null phrase throws; a null typed value is treated as empty and fails below.
        ArgumentNullException.ThrowIfNull(phrase);
        string t = Norm(typed ?? string.Empty);
        // An empty typed value never passes, even against a phrase that normalises to empty.
        return t.Length > 0 && (t == Norm(phrase) || t.ToUpperInvariant() == "DELETE");
    }

    /// <summary>The confirmation the SERVER receives — «DELETE» when that is what
    /// was typed (any case), otherwise the PHRASE the screen shows.</summary>
    public static string ConfirmSent(string? typed, string phrase) =>
        (typed ?? string.Empty).Trim().Equals("DELETE", StringComparison.OrdinalIgnoreCase)
            ? "DELETE" : phrase;

    /// <summary>Does the text hold any character of the Arabic block? The ONE locale
    /// test the strings-only scan uses for machine strings: a value that still holds
    /// Arabic here is the server's own words, shown as they are.</summary>
    public static bool IsArabic(string? s) =>
        s is not null && s.Any(static c => c is >= '\u0600' and <= '\u06FF');

    /// <summary>The Arabic WORDS a verdict speaks — typed key → the strings-only
    /// scan's <c>C.T</c>, or an Arabic excerpt verbatim. One seam for the
    /// relationships AND the archive, so a refusal is never English in an Arabic
    /// surface.</summary>
    public static string Words<T>(LifecycleResult<T> r)
    {
        // A null key means the server's own words are shown, trimmed.
        string? key = RefusalKey(r);
        return key is null ? r.Title.Trim() : C.T(key);
    }

    /// <summary>The typed verdict's key, LOCALE-FREE. Every branch reads the typed
    /// <c>Kind</c> and <c>Detail</c> (the machine string); an Arabic title passes
    /// through as the server's own words; an unmapped machine detail resolves
    /// through its slug (<c>lifecycle.reauthFailed</c>), anything else to the
    /// generic refusal.
    /// <c>null</c> when the server's own words are what shows.</summary>
    public static string? RefusalKey<T>(LifecycleResult<T> r)
    {
        // One switch over Kind; Ok never produces a key.
        ArgumentNullException.ThrowIfNull(r);
        // `r.Kind` IS the rung — ONE switch over Kind, so adding a rung is a
        // compile error until its keying is decided HERE.
        return r.Kind switch
        {
            // a success has no refusal to frame — its screen shows what happened
            LifecycleKind.Ok => null,
            // Kind=Limited sends no Detail and still deserves words.
            LifecycleKind.Limited => "lifecycle:reauth.limited",
            // No reply at all is about the internet, never the request's merits.
            LifecycleKind.Unreachable => "lifecycle:reauth.unreachable",
            // session-expired words.
            LifecycleKind.Expired => "shell:auth.expired",
            // an Arabic title is the server's own words; otherwise the fallback.
            LifecycleKind.Maintenance => IsArabic(r.Title) ? null : "notices:banners.maintenanceFallback",
            _ => IsArabic(r.Title) ? null : r.Detail switch
            {
                // The password WAS right and destructive work waits for the full
                // secondary — the refusal that differs from a wrong password by
                // exactly this, and must never frame as one.
                "reauth_required" => "lifecycle:reauth.codeMissing",
                { } d when Slugs.TryGetValue(d, out var slug) => "lifecycle:lifecycle." + slug,
                _ => "lifecycle:reauth.generic",
            },
        };
    }

    /// <summary>Did the typed re-check decline? Reads KIND + DETAIL only: a refusal
    /// whose detail is <c>reauth_failed</c> or <c>reauth_required</c>; anything else
    /// is a refusal about the ACCOUNT, not about what was typed.</summary>
    public static bool WrongReauth<T>(LifecycleResult<T> r) =>
        r.Kind == LifecycleKind.Refused && r.Detail is "reauth_failed" or "reauth_required";

    /// <summary>The archive block's phase, DERIVED from one row — the web's shape
    /// (<c>OfficeExportBlock</c>'s <c>phaseOf</c>): the singleton's CURRENT row is
    /// the newest by request time, and its own state + instants decide everything.
    /// Never a second record, never a stored phase — nothing to drift behind a
    /// screen. `Ready` also needs the file, and an expiry, if any, still ahead.</summary>
    public static (ArchivePhase Phase, OrgExportInfo? Current) PhaseOf(
        IEnumerable<OrgExportInfo> items, DateTimeOffset now)
    {
        // The newest request wins; older rows are ignored, whatever their state.
        var current = (items ?? Array.Empty<OrgExportInfo>())
            .OrderByDescending(static e => e.RequestedAt).FirstOrDefault();
        // Ready needs a non-empty link and either no expiry or an expiry still after now; an
        // expiry equal to now counts as expired.
        return current switch
        {
            null => (ArchivePhase.None, null),
            { State: "queued" or "running" } => (ArchivePhase.Running, current),
            { State: "failed" } => (ArchivePhase.Failed, current),
            { State: "ready", DownloadUrl: { Length: > 0 } } when current.ExpiresAt is not { } end || end > now
                => (ArchivePhase.Ready, current),
            // A ready row whose file arrived stale or without a link, or any other
            // state.
            _ => (ArchivePhase.Expired, current),
        };
    }

    /// <summary>The poll schedule — 3 s, +2 s per tick up to a 30 s ceiling, then
    /// STOP after 60 attempts: the durable record (not the terminal) is what drives
    /// the next session's first screen, so a screen never polls forever.</summary>
    public static TimeSpan? ArchivePollDelay(int attempt) =>
        attempt < 60 ? TimeSpan.FromMilliseconds(Math.Min(30_000, 3000 + (attempt * 2000))) : null;

    /// <summary>A BOUNDED absolute link the UNIT may open beside its own surface:
    /// ABSOLUTE AND HTTPS ONLY, because a relative value in this position is ambiguous
    /// about which host it left — and ABSENT when the string is not such a URL at
    /// all (the unit shows a sign, never a dead control).</summary>
    public static Uri? SafeLink(string? url) =>
        Uri.TryCreate(url, UriKind.Absolute, out var u) && u.Scheme == Uri.UriSchemeHttps ? u : null;

    /// <summary>The shared support number as wa.me — 7 to 15 digits, refused
    /// HONESTLY otherwise, the <c>whatsAppLink</c> shape: never WhatsApp with no
    /// recipient, never a blank link standing in for a number that is not there.</summary>
    public static Uri? WaLink(string? number, string? text = null)
    {
        // folded first: an Arabic-Indic number is otherwise a digit-free link
        // (no recipient).
        string digits = string.Concat((CodeOf(number) ?? string.Empty).Where(char.IsAsciiDigit));
        // Fewer than 7 or more than 15 digits gives no link at all, rather than a wa.me link with
        // no recipient.
        if (digits.Length is < 7 or > 15) return null;
        // The text is escaped as data so spaces and Arabic survive inside the query string.
        string tail = string.IsNullOrEmpty(text) ? string.Empty : "?text=" + Uri.EscapeDataString(text);
        // Non-digits such as '+' or dashes are already stripped, so a number written as +974 1234
        // 5678 still forms a link.
        return new Uri("https://wa.me/" + digits + tail);
    }

    /// <summary>The practice's OWN enabled instructions with a name, in the order
    /// given. Nothing hardcoded, nothing the web invents.</summary>
    public static IReadOnlyList<PaymentChannelInfo> LiveChannels(IEnumerable<PaymentChannelInfo>? channels)
    {
        // Names that are only whitespace are dropped; input order is kept.
        var rows = new List<PaymentChannelInfo>();
        rows.AddRange((channels ?? Array.Empty<PaymentChannelInfo>())
            .Where(c => c.Enabled && c.Name.Trim().Length > 0));
        return rows.AsReadOnly();
    }

    /// <summary>The web's OWN plan-type labels — strict equality, the same
    /// <c>PLAN_TYPE_LABEL</c> check; an unknown type is absence, never a word this
    /// unit invented.</summary>
    public static string PlanKey(string? planType) =>
        planType is "individual" or "institutional" ? "billing:plan." + planType : string.Empty;

    /// <summary>The single <c>state</c> → label map; a trial is always the trial
    /// title. Unknown → absence.</summary>
    public static string StatusKey(PlanStatus plan)
    {
        // The trial flag wins over any status value.
        ArgumentNullException.ThrowIfNull(plan);
        return plan.Trial
            ? "notices:banners.trialTitle"
            : plan.Status is "pending" or "active" or "grace" or "expired" or "suspended"
                ? "billing:status." + plan.Status : string.Empty;
    }

    /// <summary>
    /// Digits are prepended so the most significant digit comes first, e.g. 71 → "1z".
    /// </summary>
    private static string Base36(uint v)
    {
        // The loop never runs for zero, so zero is returned explicitly.
        if (v == 0) return "0";
        var b = new StringBuilder();
        // The alphabet is lowercase, so keys match case-sensitively across both ends.
        for (; v > 0; v /= 36) b.Insert(0, "0123456789abcdefghijklmnopqrstuvwxyz"[(int)(v % 36)]);
        return b.ToString();
    }
}
