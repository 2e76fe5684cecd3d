using System.Globalization;

using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The v5 "money truth". Two pure leaves every v5 screen reuses: the
/// terms conversion every entry leaf shares (display percent ↔ wire [0,1] ratio, so no
/// entry leaf keeps its own copy) and the payment-readiness checks
/// the two money screens share; one read verdict, two surfaces (the contract finding
/// + the payment issue).
/// </summary>
public static class ProjectMoneyModel
{
    /// <summary>A snapshot ratio → display percent (0.10 → "10"); null → null.</summary>
    public static decimal? PercentOf(decimal? ratio)
        => ratio is { } r ? WireMoneyTerms.Ratio(r * 100m) : null;

    /// <summary>A snapshot ratio → percent INPUT text ("" for none). Trailing zeros trim, so
    /// 4.99% reads "4.99" and the user's own text survives its round trip ("5.0" → 5%
    /// → stored ratio 0.05 → "5"); no price jumping under their pointer.</summary>
    public static string PercentText(decimal? ratio)
        => PercentOf(ratio) is { } p ? p.ToString("0.############################", CultureInfo.InvariantCulture) : string.Empty;

    /// <summary>A typed percent → the wire [0,1] ratio (· persisted figures invariant); null
    /// when unparseable.</summary>
    public static decimal? RatioOf(string typed)
        => EntryNumbers.Parse(typed) is { } n ? WireMoneyTerms.Ratio(n / 100m) : null;

    /// <summary>A stable wire key for a client message id.</summary>
    public static string Key(Problem p) => p switch
    {
        Problem.PctRange => "contract:terms.pctRange",
        Problem.LimitOneOf => "contract:terms.limitOneOf",
        Problem.LimitPositive => "contract:terms.limitPositive",
        Problem.DurationRange => "contract:terms.durationRange",
        _ => string.Empty,
    };

    /// <summary>One field's percent, by the server's own bar (a percent with no digit is NO
    /// INPUT, not a violation — the money shallow rule).</summary>
    public static Problem PctProblem(string typed)
        => string.IsNullOrWhiteSpace(typed) || EntryNumbers.Parse(typed) is decimal n && n is >= 0m and <= 100m
            ? Problem.None
            : Problem.PctRange;

    /// <summary>Exactly one retention-limit field, by the server's own bar.</summary>
    public static (Problem Problem, string Field) LimitProblem(string pct, string amount)
    {
        bool hasPct = !string.IsNullOrWhiteSpace(pct), hasAmount = !string.IsNullOrWhiteSpace(amount);
        // Both fields filled is the first thing checked, so any pair is reported as one-of on the
        // amount field, whatever either value holds.
        if (hasPct && hasAmount)
            return (Problem.LimitOneOf, "retentionLimitAmount");
        // The range check runs before the positive check, so "150" reports the percent range
        // rather than a non-positive limit.
        if (hasPct && PctProblem(pct) == Problem.PctRange)
            return (Problem.PctRange, "retentionLimitPct");
        if (!hasPct && !hasAmount)
            return (Problem.None, string.Empty);
        // A percent that passed the range check but parses to 0 or fails to parse falls through to
        // LimitPositive; only a value above 0 and at most 100 gets past here.
        if (hasPct && EntryNumbers.Parse(pct) is decimal p && p > 0m)
            return (Problem.None, string.Empty);
        // The amount must be a whole number from 1 up to 999,999,999,999,999; "2500.5" or "0"
        // falls through to LimitPositive.
        if (hasAmount && EntryNumbers.Parse(amount) is decimal a
            && a > 0m && a == decimal.Truncate(a) && a <= 999999999999999m)
            return (Problem.None, string.Empty);
        // The error goes to whichever single field was filled, the percent field if it was the one
        // used.
        return (Problem.LimitPositive, hasPct ? "retentionLimitPct" : "retentionLimitAmount");
    }

    /// <summary>Duration days, by the server's own bar.</summary>
    public static Problem DurationProblem(string typed)
        => string.IsNullOrWhiteSpace(typed)
            || EntryNumbers.Parse(typed) is decimal d && d == decimal.Truncate(d) && d >= 1m && d <= 3650m
                ? Problem.None : Problem.DurationRange;

    /// <summary>One terms snapshot → the editable strings (ratios as percent text, the
    /// amount as a whole-pound string) — built once per draft, never per keystroke, so the
    /// percent round trip cannot rewrite a typed "%" under the cursor.</summary>
    public static TermsInput InputOf(ProjectTerms t)
    {
        ArgumentNullException.ThrowIfNull(t);
        return new(
            t.EmployerName ?? string.Empty,
            t.ConsultantName ?? string.Empty,
            t.ResidentEngineerName ?? string.Empty,
            t.Governorate,
            t.City ?? string.Empty,
            t.CommencementOn,
            t.DurationDays is { } d ? d.ToString(CultureInfo.InvariantCulture) : string.Empty,
            PercentText(t.AdvancePaymentPct),
            PercentText(t.AdvanceRecoveryPct),
            PercentText(t.RetentionPct),
            PercentText(t.TaxPct),
            PercentText(t.RetentionLimitPct),
            t.RetentionLimitAmount is { } a ? a.ToString("0", CultureInfo.InvariantCulture) : string.Empty,
            PercentText(t.AdvanceRecoveryStartPct),
            t.RequiresEndorsement);
    }

    /// <summary>The new whole-record terms from the user's edits; the payment
    /// fields are sent ONLY once the gate is set — never a guessed default.</summary>
    public static ProjectTerms Draft(TermsInput v, ProjectTerms current)
    {
        ArgumentNullException.ThrowIfNull(v);
        ArgumentNullException.ThrowIfNull(current);
        // Once the payment terms are locked, the stored ratios and limit amount are kept whatever
        // the form holds, so edits to locked fields never reach the draft.
        bool lockGuard = current.PaymentTermsLocked;
        return new(
            NullIfBlank(v.Employer), NullIfBlank(v.Consultant), NullIfBlank(v.Resident),
            NullIfBlank(v.Governorate), NullIfBlank(v.City), NullIfBlank(v.CommencementOn),
            EntryNumbers.Parse(v.Duration) is decimal dn && dn >= int.MinValue && dn <= int.MaxValue ? (int)dn : null,
            lockGuard ? current.AdvancePaymentPct : RatioOf(v.Advance),
            lockGuard ? current.AdvanceRecoveryPct : RatioOf(v.Recovery),
            lockGuard ? current.RetentionPct : RatioOf(v.Retention),
            lockGuard ? current.TaxPct : RatioOf(v.Tax),
            lockGuard ? current.RetentionLimitPct : RatioOf(v.LimitPct),
            lockGuard ? current.RetentionLimitAmount : EntryNumbers.Parse(v.LimitAmount),
            lockGuard ? current.AdvanceRecoveryStartPct : RatioOf(v.RecoveryStart),
            v.Endorse) { ContractBasis = current.ContractBasis };
    }

    /// <summary>Whether the form would persist something different than what is stored —
    /// the save is disabled until then (the hold shape, no empty round trips). Compared as
    /// the wire body so amount/field-noise equivalence cannot count as a change.</summary>
    public static bool Changed(TermsInput v, ProjectTerms current) =>
        !WireMoneyTerms.TermsBody(Draft(v, current)).OrderBy(k => k.Key, StringComparer.Ordinal)
            .Select(k => k.Key + "=" + k.Value).SequenceEqual(
        WireMoneyTerms.TermsBody(current).OrderBy(k => k.Key, StringComparer.Ordinal)
            .Select(k => k.Key + "=" + k.Value));

    /// <summary>The three rule ratios every contract has, zero means nobody ever set them —
    /// the moment to OFFER the existing system's contract look-up (the
    /// settings-prefill pattern), as the displayed never-written defaults, never silently
    /// (tax 0% is a legitimate value, so that alone does not count as unset).</summary>
    public static bool TermsLookUnset(IpcRules r)
    {
        ArgumentNullException.ThrowIfNull(r);
        // All three must be zero; a contract with only 0% tax set still counts as set.
        return r.RetentionPct == 0m && r.AdvanceRecoveryPct == 0m && r.TaxPct == 0m;
    }

    /// <summary>Show the terms hint on the first IPC only, while it
    /// is OPEN and its terms are unset. Paid and locked IPCs never hint (nothing left to
    /// set). Pure, so the rule is pinned without a UI.</summary>
    public static bool TermsHintShown(int ipcNo, string status, IpcRules rules)
        => ipcNo == 1 && MoneyModel.IsOpen(status) && TermsLookUnset(rules);

    /// <summary>A form's idempotency key — one GUID minted when the form OPENS, reused
    /// across every retry of the same actions; a new form means new money truth going
    /// forward, so a new key. The server replays the first result for a repeated
    /// (key, shape), and refuses a changed shape under a used key (WireMoney).</summary>
    public static string FormKey() => Guid.NewGuid().ToString("N");

    /// <summary>The project region CHOICES + the current pick.
    /// <c>""</c> is the no-restriction pick — the WIRE OWNER's spelling (Region contract:
    /// "null = no restriction applies"), sent as an empty dropdown value; the server stores
    /// NULL (canonicalizes blank → none). The list carries the server's stable KEYS; the
    /// Arabic names are the chrome's catalog strings. A stored value that is no longer a
    /// live key AND no longer a known Arabic name still renders — its own text — as
    /// an extra choice, so a retained-but-narrower value stays visible instead of
    /// vanishing into the no-restriction pick a save would then persist.</summary>
    public static (IReadOnlyList<(string Key, string Label)> Choices, string Current) GovernorateChoices(
        IReadOnlyList<Region> regions, string? current, string pickLabel)
    {
        ArgumentNullException.ThrowIfNull(regions);
        // The no-restriction choice is always first, with an empty key.
        var choices = new List<(string, string)> { (string.Empty, pickLabel) };
        choices.AddRange(regions.Select(x => (x.Key, x.Label)));
        // A stored value that is only whitespace is treated like none and selects the
        // no-restriction pick.
        string? saved = current?.Trim() is { Length: > 0 } c ? c : null;
        if (saved is null)
            return (choices, string.Empty);
        // A stored value matches on either the key or the Arabic label, and the pick is always
        // given back as the key, so an older label-form value saves as its key.
        if (regions.FirstOrDefault(x => x.Key == saved || x.Label == saved) is { } hit)
            return (choices, hit.Key);
        // An unmatched stored value is added with its own text as both key and label, so a save
        // writes it back unchanged instead of clearing it.
        choices.Add((saved, saved));
        return (choices, saved);
    }

    /// <summary>Who may MAKE contract money true (convert + terms).
    /// The server owns this gate (PM/admin) and reports its own verdict at read
    /// (<see cref="Allowed.Convert"/>); this twin is the fallback for a server row
    /// without the flag (an older row, or a read that omitted it). UI only — the server
    /// re-enforces on every write.</summary>
    public static bool MayConvert(RoleKind role) => role is RoleKind.Pm or RoleKind.Admin;

    /// <summary>The render-side action gate: the server's <see cref="Allowed.Convert"/>
    /// verdict wins where PRESENT; where it is ABSENT (null flag, or no allowed row at
    /// all), roles that may convert SEE the affordance — the server stays the enforcer.</summary>
    public static Gate? ConvertGate(Allowed? allowed, RoleKind role)
        => allowed?.Convert ?? (MayConvert(role) ? Gate.Yes : null);

    /// <summary>A tax percent INPUT → the wire ratio. Empty defaults to zero tax; an
    /// unparseable or out-of-range input gives null.</summary>
    public static decimal? FeeRatio(string typed)
    {
        // Both the Arabic percent sign and "%" are stripped first, so "5٪" and "5%" both read as
        // 5.
        var pct = (typed ?? string.Empty).Replace("٪", string.Empty, StringComparison.Ordinal)
            .Replace("%", string.Empty, StringComparison.Ordinal).Trim();
        // Blank input means zero tax here, unlike PctProblem, where blank is no input.
        if (pct.Length == 0)
            return 0m;
        if (EntryNumbers.Parse(pct) is not decimal p || p is < 0m or > 100m)
            return null;
        // 12.5 typed becomes a ratio of 0.125.
        return WireMoneyTerms.Ratio(p / 100m);
    }

    /// <summary>A phase row counts as STARTED the instant it has any content — the §5.2
    /// rule the client underwrites: "" reads as not started, never as amount zero; a
    /// started row then validates (≥0, integer, Arabic-digit-normalized,
    /// ≤ 999,999,999,999,999).</summary>
    public static bool Started(PhaseInput? r)
        => r is { } &&
           (r.Label.Trim().Length > 0 || r.Amount.Trim().Length > 0 ||
            r.Node is { Length: > 0 });

    /// <summary>The v5 rows → the <see cref="ConversionPhase"/> list the convert path takes
    /// (label.Trim(); FRESH ids only — v5 carries no per-phase API id) + the first invalid
    /// started row: index + field ("label"/"amount"), else null.</summary>
    public static (IReadOnlyList<ConversionPhase> Phases, (int Index, string Field)? Invalid) PhasesOf(
        IReadOnlyList<PhaseInput> rows)
    {
        ArgumentNullException.ThrowIfNull(rows);
        var phases = new List<ConversionPhase>();
        (int, string)? invalid = null;
        for (int i = 0; i < rows.Count; i++)
        {
            var r = rows[i];
            if (!Started(r))
                continue;
            // 4.2 rule precedence: label FIRST; amount shape (blank/unparseable) next.
            var n = EntryNumbers.Parse(r.Amount);
            // Only the first invalid row is kept, and within that row a blank label wins over a
            // bad amount, so one row never reports both.
            if (invalid is null && r.Label.Trim().Length == 0)
                invalid = (i, "label");
            else if (invalid is null && !(n is decimal d && d >= 0m && d == decimal.Truncate(d) &&
                                          d <= 999999999999999m))
                invalid = (i, "amount");
            // Every started row is added even after an invalid one, so phase positions stay
            // aligned with the started rows that SentRowIndex counts; an unparseable amount is
            // carried as 0 only until the invalid mark stops the send.
            phases.Add(new ConversionPhase(r.Label.Trim(), n ?? 0m, r.Node is { Length: > 0 } nd ? nd : null));
        }
        // A list with no started rows never converts; its error falls on row 0's label, so the
        // form still has a field to point at.
        if (phases.Count == 0)
            invalid = (0, "label");
        return (phases, invalid);
    }

    /// <summary>MAP a ROW INDEX of the FULL v5 phase-row list (blanks first) to the INDEX of
    /// the corresponding started phase OBJECT; a non-started or out-of-range index maps to
    /// itself (§5.2 FORMER indexing preserved end-to-end). Keeps the blank-gap crosswalk with
    /// <see cref="PhasesOf"/> start-counting in ONE place each.</summary>
    public static int SentRowIndex(IReadOnlyList<PhaseInput> rows, int sent)
    {
        ArgumentNullException.ThrowIfNull(rows);
        int started = -1;
        for (int i = 0; i < rows.Count; i++)
        {
            if (!Started(rows[i]))
                continue;
            // started counts only started rows, so a sent index of 0 maps to the first row with
            // content; with rows blank, filled, blank, filled, a sent index of 1 gives row 3.
            if (++started == sent) return i;
        }
        // Returning sent unchanged keeps it distinct from -1, so an index past the started rows
        // reaches the caller as an out-of-range slot rather than being read as no highlight.
        return sent; // sent > the started count → an out-of-range invalid slot (≠ -1, no highlight)
    }

    // The banner→field target map. A "costPlus." prefix is dropped first;
    // "feePct" → (fee, -1, string.Empty); "phases.<n>.label|amount" → (row, n, label|amount);
    // anything else → (panel, -1, string.Empty). Matching is ORDINAL, case-sensitive.
    public static (string Kind, int Index, string Field) TargetOf(string? field)
    {
        // Only one leading "costPlus." is removed; "costPlus.phases.2.amount" is handled as
        // "phases.2.amount".
        if (field is { } rawField && rawField.StartsWith("costPlus.", StringComparison.Ordinal))
            field = rawField["costPlus.".Length..];
        if (field == "feePct")
            return ("fee", -1, string.Empty);
        if (field is { } f && f.StartsWith("phases.", StringComparison.Ordinal))
        {
            var parts = f.Split('.');
            // Exactly three parts are required, so "phases.2.amount.x" or "phases.two.label" falls
            // back to the panel; the index may be any parsed integer, including negative.
            if (parts.Length == 3 && int.TryParse(parts[1], NumberStyles.Integer,
                    CultureInfo.InvariantCulture, out int i) && parts[2] is "label" or "amount")
                return ("row", i, parts[2]);
        }
        return ("panel", -1, string.Empty);
    }

    /// <summary>The readiness checklist's RENDERED words from the SERVER key
    /// (display-only): the money catalog's check text when it has the key, else
    /// the shell's readiness key, else the money catalog's own lookup for the key.</summary>
    public static string ReadinessWords(string key, V5Copy copy)
    {
        ArgumentNullException.ThrowIfNull(copy);
        // The money catalog's check text is tried first and is also the final fallback, so a key
        // in neither catalog still goes through the money catalog's lookup.
        if (copy.Has("money:readiness.checks." + key))
            return copy.T("money:readiness.checks." + key);
        return copy.Has("shell:r6.money.readiness." + key)
            ? copy.T("shell:r6.money.readiness." + key)
            : copy.T("money:readiness.checks." + key);
    }

    /// <summary>One simulator observation's footing target (the analogous-precedent
    /// jump; ALWAYS a jump, a verification source never patches money).</summary>
    public enum AdvisoryTarget
    {
        Unknown,
        Terms,
        Payments,
    }

    /// <summary>"terms" → <see cref="AdvisoryTarget.Terms"/>, "payments" →
    /// <see cref="AdvisoryTarget.Payments"/>, unknown/absent → <see cref="AdvisoryTarget.Unknown"/>.</summary>
    public static AdvisoryTarget AdvisoryFix(string? target) => target switch
    {
        "terms" => AdvisoryTarget.Terms,
        "payments" => AdvisoryTarget.Payments,
        _ => AdvisoryTarget.Unknown,
    };

    /// <summary>A readiness CHECK that answers about the contract terms (the
    /// <c>terms…</c> keys) — the screen draws the I-IPC postfix line and unlocks the gate
    /// button for exactly these.</summary>
    public static bool IsTermsCheck(string? key)
        => key is { Length: > 0 } && key.StartsWith("terms", StringComparison.Ordinal);

    /// <summary>Q-4b(3b) — the two bases the create form offers.</summary>
    public static IReadOnlyList<string> CreateBases { get; } = ["boq", "cost-plus-pct"];

    /// <summary>Null-or-whitespace → null, else the trimmed text — a blank screen input is
    /// "no input", one rule for every language.</summary>
    internal static string? NullIfBlank(string? s) => s?.Trim() is { Length: > 0 } t ? t : null;

    public sealed record TermsInput(string Employer, string Consultant, string Resident,
        string Governorate, string City, string CommencementOn, string Duration, string Advance,
        string Recovery, string Retention, string Tax, string LimitPct, string LimitAmount,
        string RecoveryStart, bool Endorse);

    // The v5 create form's PHASE ROW (reused verbatim elsewhere, so it lives here):
    // label/amount text + node ("" = unlinked) → the total card's phase-node select.
    public sealed record PhaseInput(string Label, string Amount, string Node);

    /// <summary>The problems the money-truth formatters name (each one the
    /// server's own committed bar).</summary>
    public enum Problem
    {
        None,
        PctRange,
        LimitOneOf,
        LimitPositive,
        DurationRange,
    }
}
