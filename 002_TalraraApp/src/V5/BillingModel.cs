using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The plan's project allowance and who may see the office's settings — the words, the bar's fill,
/// the refusal the server gives when the allowance is full, and the settings cards each seat sees.
/// Pure: the screens read it, the data layer asks it whether a refusal is the allowance's.
/// </summary>
public static class BillingModel
{
    /// <summary>The problem slug the server gives a create refused for the allowance; also the
    /// kind a held outbox row carries.</summary>
    public const string AllowanceSlug = "project-allowance-reached";

    /// <summary>The web's billing page, where the plan is managed.</summary>
    public static Uri ManagePage { get; } = new(LifecycleModel.WebOrigin + "/ar/settings/billing");

    /// <summary>The web's audit log.</summary>
    public static Uri AuditPage { get; } = new(LifecycleModel.WebOrigin + "/ar/settings/audit");

    /// <summary>The settings sections by their keys; an unknown or empty key is the profile.</summary>
    static readonly string[] Keys =
        ["profile", "company", "members", "chain", "audit", "support", "notify", "updates", "billing", "security", "help"];

    /// <summary>The section a route's tab names, or the profile; the duties rule lives in the chain section.</summary>
    public static string Canonical(string? tab)
    {
        string key = (tab ?? string.Empty).Trim().ToLowerInvariant();
        if (key == "duties") return "chain";
        return Array.IndexOf(Keys, key) >= 0 ? key : "profile";
    }

    /// <summary>What the seat may see: office sections for the owner or an admin, billing as the
    /// server answered (null: not yet known).</summary>
    public static SettingsAccess AccessOf(IdentityInfo? id, bool? canBill, string ownerWord, string adminWord)
    {
        bool admin = id is not null
            && (LifecycleModel.IsOwnerWord(id.Role, ownerWord) || LifecycleModel.IsOwnerWord(id.Role, adminWord));
        return new SettingsAccess(admin, canBill);
    }

    /// <summary>The cards the nav shows: the person's own sections always; the office's to an
    /// office admin; billing unless the server refused it. The section being shown stays listed
    /// whatever the access, so the nav never loses the page it is on.</summary>
    public static IReadOnlyList<SettingsGroup> VisibleGroups(SettingsAccess access, string? current)
    {
        ArgumentNullException.ThrowIfNull(access);
        bool Keep(string key, bool allowed) => allowed || key == current;
        var groups = new List<SettingsGroup>();
        SettingsSection[] personal =
        [
            new("profile", "person", "home:settings.nav.profile", "home:settings.nav.profileHint"),
            new("notify", "bell", "home:settings.nav.notify", "home:settings.nav.notifyHint"),
            new("security", "lock", "home:settings.nav.security", "home:settings.nav.securityHint"),
            new("updates", "refresh", "home:settings.nav.updates", "home:settings.nav.updatesHint"),
            new("help", "help", "home:settings.nav.help", "home:settings.nav.helpHint"),
        ];
        groups.Add(new SettingsGroup(null!, personal));
        SettingsSection[] office =
        [
            .. new SettingsSection[]
            {
                new("company", "building", "home:settings.nav.company", "home:settings.nav.companyHint"),
                new("members", "members", "home:settings.nav.members", "home:settings.nav.membersHint"),
                new("chain", "chain", "home:settings.nav.chain", "home:settings.nav.chainHint"),
                new("audit", "list", "home:settings.nav.audit", "home:settings.nav.auditHint"),
                new("support", "support", "home:settings.nav.support", "home:settings.nav.supportHint"),
            }.Where(s => Keep(s.Key, access.OfficeAdmin)),
        ];
        if (office.Length > 0) groups.Add(new SettingsGroup("home:settings.nav.office", office));
        if (Keep("billing", access.CanBill != false))
            groups.Add(new SettingsGroup("billing:plan.title",
                [new("billing", "receipt", "home:settings.nav.billing", "home:settings.nav.billingHint")]));
        return groups;
    }

    /// <summary>The slug at the end of a problem type (<c>…/problems/project-allowance-reached</c>),
    /// or null when there is none.</summary>
    public static string? ProblemSlug(string? type)
    {
        string t = (type ?? string.Empty).Trim().TrimEnd('/');
        if (t.Length == 0) return null;
        int cut = t.LastIndexOfAny(['/', '#', ':']);
        return cut >= 0 ? t[(cut + 1)..] : t;
    }

    /// <summary>Whether a refusal is the plan's project allowance.</summary>
    public static bool IsRefusal(ReadError? error) => error?.Ref == AllowanceSlug;

    /// <summary>Whether an outbox row is held for the plan's allowance.</summary>
    public static bool IsHeldForAllowance(string? heldKind) => heldKind == AllowanceSlug;

    /// <summary>A create the allowance refuses before it is sent: a limited plan already full.</summary>
    public static bool RefusesCreate(ProjectAllowanceInfo? a) => a is { Unlimited: false, Allowed: { } allowed } && a.Used >= allowed;

    /// <summary>The used share of a limited plan, 0..1; null when the plan is not limited.</summary>
    public static double? Fill(ProjectAllowanceInfo? a)
    {
        if (a is not { Unlimited: false, Allowed: { } allowed }) return null;
        return allowed <= 0 ? 1d : Math.Clamp(a.Used / (double)allowed, 0d, 1d);
    }

    /// <summary>The usage sentence as one string, for screen readers.</summary>
    public static string UsedName(ProjectAllowanceInfo a)
    {
        ArgumentNullException.ThrowIfNull(a);
        return string.Concat(UsedParts(a).Select(p => p.Number is { } n ? n.ToString(System.Globalization.CultureInfo.InvariantCulture) : p.Text));
    }

    /// <summary>The usage sentence in pieces: words, and the two numbers as their own parts so the
    /// screen can set them as figures.</summary>
    public static IReadOnlyList<(string Text, long? Number)> UsedParts(ProjectAllowanceInfo a)
    {
        ArgumentNullException.ThrowIfNull(a);
        string template = C.T("billing:allowance.used");
        var parts = new List<(string, long?)>();
        int at = 0;
        while (at < template.Length)
        {
            int open = template.IndexOf('{', at);
            int close = open < 0 ? -1 : template.IndexOf('}', open);
            if (open < 0 || close < 0) { parts.Add((template[at..], null)); break; }
            if (open > at) parts.Add((template[at..open], null));
            string slot = template[(open + 1)..close];
            long? n = slot switch { "used" => a.Used, "allowed" => a.Allowed, _ => null };
            parts.Add(n is null ? (template[open..(close + 1)], null) : (string.Empty, n));
            at = close + 1;
        }
        return parts;
    }

    /// <summary>Why a new project is refused: the plan is full, with its figures.</summary>
    public static string RefusalWords(ProjectAllowanceInfo a, Func<string, string> ltr)
    {
        ArgumentNullException.ThrowIfNull(a);
        ArgumentNullException.ThrowIfNull(ltr);
        var inv = System.Globalization.CultureInfo.InvariantCulture;
        return C.T("billing:allowance.refusal",
            ("used", ltr(a.Used.ToString(inv))),
            ("allowed", ltr((a.Allowed ?? a.Used).ToString(inv))));
    }
}
