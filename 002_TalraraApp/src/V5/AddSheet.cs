/*
 * Builds the rows of the quick-add sheet and the route that each row opens. Entries lists the kind
 * suggested by the current screen first, then the role's own kinds, then, if asked, every
 * remaining kind in Order marked as other. A shared set keeps each kind to one row. RouteOf uses
 * DestOf to pick the destination, and keeps the project id only when that destination is scoped.
 */
namespace Talrara.App.V5;

/// <summary>
/// كرت الإضافة ٥,٧ — «إضافة سريعة، من أي شاشة، لأي شيء يخصك».
/// زر واحد بأيقونة + ، يفتح أنواعاً حسب الدور، والذي في الصفحة مرفوع إلى الأعلى.
/// </summary>
public sealed record AddEntry(AddKind Kind, bool Contextual, bool Other)
{
    /// <summary>
    /// The enum name in lower case, e.g. Ipc gives "ipc". RouteOf passes this same string as the
    /// route's last argument.
    /// </summary>
    public string Key => AddKinds.KeyOf(Kind);
}

public static class AddKinds
{
    /// <summary>
    /// The invariant culture keeps the key the same whatever the user's locale is.
    /// </summary>
    public static string KeyOf(AddKind k) => k.ToString().ToLowerInvariant();

    /// <summary>
    /// Any kind not listed here, such as Project, falls through to Projects.
    /// </summary>
    public static Dest DestOf(AddKind k) => k switch
    {
        AddKind.Line or AddKind.Sheet => Dest.Measure,
        AddKind.Journal or AddKind.Photo or AddKind.Voice => Dest.Journal,
        AddKind.Boq => Dest.Boq,
        AddKind.Variation => Dest.Variations,
        AddKind.Price => Dest.Prices,
        AddKind.Ipc => Dest.Ipc,
        AddKind.Payment or AddKind.Reversal => Dest.Payments,
        AddKind.Invite => Dest.Members,
        _ => Dest.Projects,
    };

    /// <summary>الإضافة التي تطرحها الشاشة الحالية في الأعلى، أو none.</summary>
    public static AddKind? Contextual(V5Route route)
    {
        ArgumentNullException.ThrowIfNull(route);
        // On Measure, no open sheet suggests adding a Sheet and an open sheet suggests adding a
        // Line. Destinations not listed give null, so Entries adds no contextual row.
        return route.Dest switch
        {
            Dest.Measure => route.SheetId is null ? AddKind.Sheet : AddKind.Line,
            Dest.Journal => AddKind.Journal,
            Dest.Boq => AddKind.Boq,
            Dest.Variations => AddKind.Variation,
            Dest.Prices => AddKind.Price,
            Dest.Ipc => AddKind.Ipc,
            Dest.Payments => AddKind.Payment,
            Dest.Members => AddKind.Invite,
            Dest.Projects => AddKind.Project,
            _ => null,
        };
    }

    // من الأقرب إلى الدور، ثم «أخرى» من الباقي في هذا الترتيب.
    public static IReadOnlyList<AddKind> Order { get; } =
    [
        AddKind.Line, AddKind.Sheet, AddKind.Journal, AddKind.Photo, AddKind.Voice,
        AddKind.Boq, AddKind.Variation, AddKind.Price, AddKind.Ipc,
        AddKind.Payment, AddKind.Reversal, AddKind.Invite, AddKind.Project,
    ];

    /// <summary>
    /// Entries indexes this dictionary directly, so a role with no key here makes it throw
    /// KeyNotFoundException.
    /// </summary>
    public static IReadOnlyDictionary<RoleKind, IReadOnlyList<AddKind>> RoleAdds { get; } =
        new Dictionary<RoleKind, IReadOnlyList<AddKind>>
        {
            [RoleKind.Site] = [AddKind.Line, AddKind.Sheet, AddKind.Journal, AddKind.Photo, AddKind.Voice],
            [RoleKind.Office] = [AddKind.Boq, AddKind.Sheet, AddKind.Variation, AddKind.Price, AddKind.Ipc],
            [RoleKind.Pm] = [AddKind.Variation, AddKind.Journal, AddKind.Photo, AddKind.Invite],
            [RoleKind.Resident] = [AddKind.Journal, AddKind.Photo],
            [RoleKind.Finance] = [AddKind.Payment, AddKind.Reversal],
            [RoleKind.Admin] = [AddKind.Project, AddKind.Invite],
        };

    /// <summary>
    /// الصفوف التي يعرضها الكرت: الأنواع المقبولة في دوري مُرتبة الأقرب أولاً،
    /// والباقي تحت «أخرى».
    /// </summary>
    public static IReadOnlyList<AddEntry> Entries(RoleKind role, V5Route route, bool withOthers)
    {
        // Each kind is pushed once and the first push keeps its flags. For example, the Site role
        // on a Measure route with a sheet open gives Line as contextual, skips Line again in the
        // role list, and then adds Sheet, Journal, Photo and Voice.
        HashSet<AddKind> seen = [];
        List<AddEntry> out_ = [];
        void Push(AddKind k, bool contextual, bool other)
        {
            if (!seen.Add(k)) return;
            out_.Add(new AddEntry(k, contextual, other));
        }
        if (Contextual(route) is { } c) Push(c, contextual: true, other: false);
        foreach (AddKind k in RoleAdds[role]) Push(k, contextual: false, other: false);
        if (withOthers)
            foreach (AddKind k in Order) Push(k, contextual: false, other: true);
        return out_;
    }

    /// <summary>
    /// المسار الذي يفتحه كل نوع.
    /// </summary>
    public static V5Route RouteOf(AddKind k, string projectId, V5Route? from = null)
    {
        Dest dest = DestOf(k);
        // Only Line carries the sheet id from `from` and the "capture" value; other kinds get null
        // there.
        return new V5Route(dest, V5Nav.Destinations[dest].Scoped ? projectId : null,
            k == AddKind.Line ? from?.SheetId : null,
            null, null, null, false,
            k == AddKind.Line ? "capture" : null,
            null, KeyOf(k));
    }
}
