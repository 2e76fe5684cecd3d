using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The approval chain the office builds on the govern page — v4's
/// <c>editChainModel</c> and the job-role vocabulary it offers, generalised
/// unchanged. Kept apart from the XAML shell so the normalisation and the role checklist can be
/// tested once instead of being re-read out of a view at every call site.
/// </summary>
public static class ChainModel
{
    /// <summary>The five owners of a running project's gates, in the order they take signatures —
    /// every project blueprint's phases use these keys, so nothing here is site-specific.</summary>
    public static IReadOnlyList<string> Steps { get; } =
        ["measure", "check", "approve", "value", "certify"];

    /// <summary>
    /// The job roles the office can seat on any step — the role vocabulary minus <c>biller</c>,
    /// which bills through <c>PM.PRICE</c> and would be a dead button here, and minus nothing the
    /// checklist could otherwise list: an administrator or an accountant may carry any signature.
    /// </summary>
    public static IReadOnlyList<string> Roles { get; } =
    [
        "owner", "admin", "manager", "senior_engineer", "junior_engineer",
        "site_engineer", "foreman", "qs_office_engineer", "consultant", "accountant",
    ];

    /// <summary>
    /// The key is built from the step name, so a step outside Steps looks up a missing word and
    /// comes back as the key itself.
    /// </summary>
    public static string StepWord(string key) => C.T($"shell:r4.chain.steps.{key}");

    public static string RoleWord(string role) => C.T($"billing:roles.{role}");

    /// <summary>The chain read against the five known steps, every one present and in order, whatever
    /// extra or missing the account holds — the same defaulting v4 applied before drawing the card
    /// and again before saving it.</summary>
    public static IReadOnlyList<ProjectChainStep> Normalize(ProjectApprovalChain? chain)
    {
        List<ProjectChainStep> @out = [];
        // Steps drives the order, so the account's own order and any unknown key are dropped, and
        // a missing step becomes an empty one with no roles and no users.
        @out.AddRange(Steps.Select(k =>
            chain?.Steps.FirstOrDefault(s => s.Key == k)
            ?? new ProjectChainStep(k, [], [], [])));
        return @out;
    }

    /// <summary>One step with a role or account toggled — seated just after the holders already
    /// there (the order signatures are asked in), left where it sits when switched off. Toggling in
    /// a holder that is already there leaves the list as it was, so toggling one in is idempotent.</summary>
    public static ProjectChainStep Toggle(ProjectChainStep step, string item, bool person, bool on)
    {
        ArgumentNullException.ThrowIfNull(step);
        // Roles and user ids are toggled in separate lists, so a role name and an account id that
        // are spelled alike never collide.
        IReadOnlyList<string> held = person ? step.UserIds : step.Roles;
        // A new holder goes on the end, and an existing one is returned as the same list, so
        // toggling on twice changes nothing.
        IReadOnlyList<string> after = on
            ? held.Contains(item) ? held : [.. held, item]
            : [.. held.Where(x => x != item)];
        return person
            ? step with { UserIds = after }
            : step with { Roles = after };
    }

    /// <summary>The people a chain may seat — the roster, that is, not the whole directory, minus
    /// anyone the administrator has put back: struck off, or marked unable to sign. A struck name
    /// keeps its place in chains and ledgers that already named it, so the directory row stays; but
    /// a chain has no business seating somebody who is no longer there, and v4's checklist offered
    /// no way to pick one. The <c>ChainEligible</c> test repeats the server rule (each path seats
    /// only someone who may sign for it), so the checklist offers nobody the server will refuse —
    /// skipped while the directory has not said, so an old one still lists its people.</summary>
    public static IReadOnlyList<Person> Members(IEnumerable<Person> people)
    {
        ArgumentNullException.ThrowIfNull(people);
        // Only ids that parse as a Guid pass, so a person with a malformed id is never offered.
        return [.. people.Where(p => p.ArchivedAt is null
            && Guid.TryParse(p.Id, out _)
            && p.ChainEligible is not false)];
    }

    /// <summary>Where the server's refusal of a save points in the shell — the card stands over the
    /// step the complaint names so the office reads its own message (no new copy), the overview
    /// opens for the rest. <c>(null, null)</c> is a failure with no address or no strip to put it on.
    /// A quorum that cannot be met names the step but no <c>roles</c>/<c>userIds</c> field.</summary>
    public static (string? Step, string? Field) RefusalSpot(string? field)
    {
        // The anchors reject partial matches, so "steps.2.roles.x" or "xsteps.0" give (null, null)
        // instead of a wrong spot.
        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(
            field ?? string.Empty, @"^steps\.(\d+)(?:\.(roles|userIds|key))?$",
            System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        return m.Success
            && int.TryParse(m.Groups[1].Value, System.Globalization.NumberStyles.None,
                System.Globalization.CultureInfo.InvariantCulture, out int i)
            && i < Steps.Count
            ? (Steps[i], m.Groups[2].Value is "roles" or "userIds" ? m.Groups[2].Value : null)
            : (null, null);
    }

    /// <summary>Whether the office has shaped the chain at all — the no-signatories choice is this
    /// read of the same five steps, not a field of its own.</summary>
    public static bool FollowsOffice(IReadOnlyList<ProjectChainStep> steps)
        => steps.All(s => s.Roles.Count == 0 && s.UserIds.Count == 0);
}
