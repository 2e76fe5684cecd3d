using System.Text.RegularExpressions;

namespace Talrara.App.V5;

/// <summary>Destination metadata for the v5 chrome. Label is the Arabic
/// UI label; Icon is a v5 glyph NAME; Short is an explicit shorter Arabic
/// label where the full one is too long for a rail item; Scoped marks the
/// destinations that belong to a project (Sync belongs to no project).</summary>
public sealed record Destination(Dest Id, string Label, string? Short, string Icon, bool Scoped);

/// <summary>
/// A v5 destination section. Lead is the tile that opens it; Tabs form the
/// section's tab band; Also lists members that live outside the band
/// (Members under Settings).
/// </summary>
public sealed record NavSection(Dest Lead, string? Label, IReadOnlyList<Dest> Tabs,
    IReadOnlyList<Dest> Also);

/// <summary>A rail group: an optional header label over its items.</summary>
public sealed record NavGroup(string? Label, IReadOnlyList<Dest> Items);

/// <summary>
/// The v5 destination registry, its sections and rail groups, and the role
/// presets.
/// </summary>
public static class V5Nav
{
    /// <summary>The capture center slot and the overflow morph slot are not
    /// destinations.</summary>
    public const string Capture = "capture";
    /// <summary>
    /// Both constants are compared against slot strings in SlotDest and must never equal a Dest
    /// name. If one did, that destination could not be reached from a home slot.
    /// </summary>
    public const string More = "more";

    /// <summary>
    /// Every Dest used in Sections, Groups or AllDestinations needs an entry here: EntryLabel
    /// indexes this dictionary directly, and a missing key throws KeyNotFoundException. Short is
    /// null where the full label already fits a rail item.
    /// </summary>
    public static IReadOnlyDictionary<Dest, Destination> Destinations { get; } = new Dictionary<Dest, Destination>
    {
        [Dest.Today] = new(Dest.Today, "اليوم", null, "today", false),
        [Dest.Inbox] = new(Dest.Inbox, "الوارد", null, "inbox", false),
        [Dest.Projects] = new(Dest.Projects, "المشاريع", null, "projects", false),
        [Dest.Overview] = new(Dest.Overview, "نظرة عامة", null, "overview", true),
        [Dest.Measure] = new(Dest.Measure, "الذرعات", null, "measure", true),
        [Dest.Journal] = new(Dest.Journal, "اليومية", null, "journal", true),
        [Dest.Boq] = new(Dest.Boq, "الكشف", null, "boq", true),
        [Dest.Wbs] = new(Dest.Wbs, "شجرة الأعمال", "الشجرة", "wbs", true),
        [Dest.Variations] = new(Dest.Variations, "أوامر التغيير", "التغيير", "variations", true),
        [Dest.Rates] = new(Dest.Rates, "تحليل الأسعار", "التحليل", "rates", true),
        [Dest.Prices] = new(Dest.Prices, "دفتر الأسعار", "الأسعار", "prices", true),
        [Dest.Mix] = new(Dest.Mix, "حاسبة الخلطة", "الخلطة", "mix", false),
        [Dest.Ipc] = new(Dest.Ipc, "المستخلصات", null, "ipc", true),
        [Dest.Payments] = new(Dest.Payments, "المدفوعات", null, "payments", true),
        [Dest.Closeout] = new(Dest.Closeout, "الحساب الختامي", "الختامي", "receipt", true),
        [Dest.Reports] = new(Dest.Reports, "التقارير والتصدير", "التقارير", "reports", true),
        [Dest.Settings] = new(Dest.Settings, "الإعدادات", null, "settings", false),
        [Dest.Members] = new(Dest.Members, "الأعضاء والمقاعد", "الأعضاء", "members", false),
        [Dest.Sync] = new(Dest.Sync, "طابور الرفع", "الطابور", "sync", false),
        [Dest.Cost] = new(Dest.Cost, "التكاليف", null, "receipt", true),
    };

    /// <summary>The sections: contract work, pricing work and billing, each
    /// with three tabs, plus Settings with Members as its "also" member.</summary>
    public static IReadOnlyList<NavSection> Sections { get; } =
    [
        new(Dest.Boq, "العقد", [Dest.Boq, Dest.Wbs, Dest.Variations], []),
        new(Dest.Rates, "التسعير", [Dest.Rates, Dest.Prices, Dest.Mix], []),
        new(Dest.Ipc, null, [Dest.Ipc, Dest.Payments, Dest.Closeout], []),
        new(Dest.Settings, null, [Dest.Settings], [Dest.Members]),
    ];

    /// <summary>The rail groups, in rail order.</summary>
    public static IReadOnlyList<NavGroup> Groups { get; } =
    [
        new(null, [Dest.Today, Dest.Inbox]),
        new("المشروع", [Dest.Overview, Dest.Measure, Dest.Journal, Dest.Boq]),
        new("المال", [Dest.Rates, Dest.Ipc, Dest.Reports]),
        new("المؤسسة", [Dest.Projects, Dest.Settings]),
    ];

    /// <summary>The rail entries: every group's items in group order.</summary>
    public static IReadOnlyList<Dest> Entries { get; } = [.. Groups.SelectMany(g => g.Items)];

    /// <summary>The section a destination belongs to (null when it belongs
    /// to none).</summary>
    public static NavSection? SectionOf(Dest id)
        => Sections.FirstOrDefault(s => s.Lead == id || s.Tabs.Contains(id) || s.Also.Contains(id));

    /// <summary>The section's lead — the tile that opens it.</summary>
    public static Dest EntryFor(Dest id) => SectionOf(id)?.Lead ?? id;

    /// <summary>The section's display label, or the destination's own label
    /// when no section with a label is led by it.</summary>
    public static string EntryLabel(Dest id)
        => Sections.FirstOrDefault(s => s.Lead == id)?.Label ?? Destinations[id].Label;

    /// <summary>The active section's tab set for the band — empty when the
    /// section is a single screen.</summary>
    public static IReadOnlyList<Dest> TabsFor(Dest id)
    {
        // Lead membership counts too, so a lead that is absent from its own tab list still
        // resolves to that section.
        var s = SectionOf(id);
        // A one-tab section such as Settings yields no band: a lone tab gives nothing to switch
        // between, so the band stays empty and the screen shows alone.
        return s is { Tabs.Count: >= 2 } ? s.Tabs : [];
    }

    /// <summary>
    /// Every destination that has a route — each group item expanded to its
    /// section's tabs and alsos, in group order, then Sync. Curated, not
    /// <c>Enum.GetValues</c>.
    /// </summary>
    public static IReadOnlyList<Dest> AllDestinations()
    {
        // Each group item that leads a section is replaced by that section's tabs and alsos, so
        // Boq expands to Boq, Wbs and Variations, and Settings to Settings and Members. Sync
        // appears in no group, so it is appended by hand. Distinct keeps the first occurrence,
        // which guards against a destination listed both in a group and in a section.
        return [.. Groups
            .SelectMany(g => g.Items)
            .SelectMany(id => Sections.FirstOrDefault(s => s.Lead == id) is { } series
                ? [.. series.Tabs, .. series.Also]
                : new[] { id })
            .Append(Dest.Sync)
            .Distinct()];
    }

    // ── Role presets ────────────────────────────────────────────────────
    // Every role's home slots: four destination (or capture) slots, then the
    // overflow morph slot.

    /// <summary>Home slot strings per role, in the skin's home order.</summary>
    public static IReadOnlyDictionary<RoleKind, IReadOnlyList<string>> Presets { get; }
        = new Dictionary<RoleKind, IReadOnlyList<string>>
        {
            [RoleKind.Site] = ["today", "measure", Capture, "inbox", More],
            [RoleKind.Office] = ["today", "boq", "ipc", "inbox", More],
            [RoleKind.Pm] = ["today", "overview", "ipc", "inbox", More],
            [RoleKind.Resident] = ["today", "ipc", "measure", "inbox", More],
            [RoleKind.Finance] = ["today", "payments", "ipc", "inbox", More],
            [RoleKind.Admin] = ["today", "projects", "settings", "inbox", More],
        };

    /// <summary>A v5 slot string → its destination: an enum name, or null for
    /// the capture center / "More" morph slot.</summary>
    public static Dest? SlotDest(string slot)
        => !Enum.TryParse(slot, true, out Dest d) || slot is Capture or More ? null : d;

    /// <summary>
    /// The keys match Presets and the named cases of TenantRoleOf. A RoleKind added without an
    /// entry here throws on dictionary lookup. In TenantRoleOf it would silently map to admin
    /// instead.
    /// </summary>
    public static IReadOnlyDictionary<RoleKind, string> RoleLabels { get; } = new Dictionary<RoleKind, string>
    {
        [RoleKind.Site] = "مهندس موقع",
        [RoleKind.Office] = "مهندس مكتب فني",
        [RoleKind.Pm] = "مدير مشروع",
        [RoleKind.Resident] = "مهندس مقيم",
        [RoleKind.Finance] = "المالك / المالية",
        [RoleKind.Admin] = "مدير المؤسسة",
    };

    /// <summary>The tenant role a v5 role pairs with (anything else →
    /// admin).</summary>
    public static string TenantRoleOf(RoleKind kind) => kind switch
    {
        RoleKind.Site => "site_engineer",
        RoleKind.Office => "qs_office_engineer",
        RoleKind.Pm => "manager",
        RoleKind.Resident => "consultant",
        RoleKind.Finance => "accountant",
        _ => "admin",
    };

    // ── Raw seats text → RoleKind. The first matching rule wins, in the
    // order site, office, resident, pm, finance, admin.
    private static readonly (RoleKind Kind, Regex Pattern)[] Rules =
    [
        (RoleKind.Site, new(@"موقع|تنفيذ|مساح", RegexOptions.CultureInvariant)),
        (RoleKind.Office, new(@"مكتب|كميات|تسعير|فني", RegexOptions.CultureInvariant)),
        (RoleKind.Resident, new(@"مقيم|استشار|إشراف|اشراف", RegexOptions.CultureInvariant)),
        (RoleKind.Pm, new(@"مدير\s*(ال)?مشروع", RegexOptions.CultureInvariant)),
        (RoleKind.Finance, new(@"صاحب العمل|مالي|محاسب|^مالك$|المالك", RegexOptions.CultureInvariant)),
        (RoleKind.Admin, new(@"مدير\s*(ال)?مؤسس|مسؤول|مالك الحساب|admin", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase)),
    ];

    /// <summary>Seat text → role; blank or unmatched text is Pm.</summary>
    public static RoleKind RoleKindOf(string? role)
    {
        // Null, empty or whitespace-only seat text takes the same default as unmatched text, so
        // callers always get a role.
        if (string.IsNullOrWhiteSpace(role)) return RoleKind.Pm;
        // The seat text is put in composed form before matching. Decomposed input, for example a
        // hamza written as a separate combining mark, would otherwise miss patterns such as
        // "إشراف" that are written in composed form.
        var t = role.Normalize(System.Text.NormalizationForm.FormC);
        // Rule order decides overlaps. "مدير مشروع" contains no site or office keyword, so it
        // reaches the Pm rule. "مدير المؤسسة" falls through to Admin, because the Pm rule requires
        // the word for project after "مدير". Text holding both a site and an office keyword
        // resolves to Site.
        foreach (var (kind, pattern) in Rules)
            if (pattern.IsMatch(t)) return kind;
        // Text that matches no rule falls back to Pm, the same default used for blank text.
        return RoleKind.Pm;
    }

    /// <summary>A tenancy.preferences.workspace string back to its skin
    /// (unknown/blank → null: no workspace chosen).</summary>
    public static RoleKind? ParseRoleKind(string? s)
        => Enum.TryParse<RoleKind>(s, ignoreCase: true, out var k) && Enum.IsDefined(k) ? k : null;
}
