using System.Globalization;

namespace Talrara.App.V5;

/// <summary>A destination plus its parameters.</summary>
/// <remarks>
/// The route string is the path form of a destination: <see cref="Path"/>
/// writes it and <see cref="Parse"/> reads it back.
/// </remarks>
public sealed record V5Route(
    Dest Dest,
    string? ProjectId = null,
    string? SheetId = null,
    int? No = null,
    string? Code = null,
    string? VariationId = null,
    bool Review = false,
    string? Tab = null,
    string? Filter = null,
    string? Add = null)
{
    /// <summary>
    /// The path form of this route; Parse reads it back, though Parse fills Code from `?line=` only
    /// for destinations it has no segment rule for.
    /// </summary>
    public string Path
    {
        get
        {
            // A scoped destination with no project still gets a segment, so "/p/-/boq" keeps its
            // shape.
            string project = ProjectId ?? "-";
            // The fallback arm lowercases the enum name, so renaming a Dest member changes every
            // path that uses it.
            string path = Dest switch
            {
                Dest.Today => "/today",
                Dest.Inbox => "/inbox",
                Dest.Projects => "/projects",
                Dest.Mix => "/tools/mix",
                Dest.Settings => "/settings",
                Dest.Members => "/settings/members",
                Dest.Sync => "/sync",
                Dest.Overview => $"/p/{project}",
                Dest.Closeout => $"/p/{project}/final",
                _ => $"/p/{project}/{Dest.ToString().ToLowerInvariant()}",
            };
            // Segments append in a fixed order: sheet, certificate number, variation, then code;
            // Parse reads only the second segment, so at most one of these should be set.
            if (SheetId is { } sheet)
            {
                path = $"{path}/{sheet}";
            }
            if (No is { } n)
            {
                // The invariant culture keeps the number free of group separators, so Parse's
                // int.TryParse reads it back; "/review" follows only when a number is present.
                path = $"{path}/{n.ToString(CultureInfo.InvariantCulture)}" + (Review ? "/review" : string.Empty);
            }
            if (VariationId is { } v)
            {
                path = $"{path}/{v}";
            }
            if (Code is { } c)
            {
                // Rates takes the code as a path segment; every other
                // destination takes it as `?line=`.
                path = $"{path}{(Dest == Dest.Rates ? "/" : "?line=")}{c}";
            }
            return path;
        }
    }

    /// <summary>The same destination, under another project.</summary>
    /// <remarks>
    /// A project-scoped destination starts afresh at its top under the new
    /// project; an unscoped destination is returned unchanged.
    /// </remarks>
    public V5Route ForProject(string? projectId) => V5Nav.Destinations[Dest].Scoped
        ? new V5Route(Dest, projectId)
        : this;

    /// <summary>The route an Inbox action lands on: exact, not the destination's top.</summary>
    public static V5Route FromTarget(Talrara.App.Data.NavTarget target, string kind, string? fallbackProject)
    {
        ArgumentNullException.ThrowIfNull(target);
        // A target without its own project falls back to the caller's; unscoped destinations
        // ignore it.
        string? project = target.ProjectId ?? fallbackProject;
        // Any unrecognised screen lands on Sync rather than failing.
        return target.Screen switch
        {
            "project" => new V5Route(Dest.Overview, project),
            "boq" => new V5Route(Dest.Boq, project, Code: target.Code),
            "sheet" => new V5Route(Dest.Measure, project, target.SheetId),
            "final" => new V5Route(Dest.Closeout, project),
            "ipc" when kind == "ipc-payment" => new V5Route(Dest.Payments, project),
            "ipc" when kind is "ipc-approve" or "ipc-certify" => new V5Route(Dest.Ipc, project, No: target.No, Review: true),
            "ipc" => new V5Route(Dest.Ipc, project, No: target.No),
            "variation" => new V5Route(Dest.Variations, project, VariationId: target.VariationId),
            "price" => new V5Route(Dest.Prices, project, Code: target.PriceId),
            "person" => new V5Route(Dest.Members),
            "journal" => new V5Route(Dest.Journal, project),
            "export" => new V5Route(Dest.Reports, project),
            "inbox" => new V5Route(Dest.Inbox),
            "cost-statement" => string.IsNullOrEmpty(target.StatementId)
                ? new V5Route(Dest.Ipc, project, Tab: "statements")
                : new V5Route(Dest.Ipc, project, Tab: "statement", Filter: target.StatementId),
            _ => new V5Route(Dest.Sync),
        };
    }

    public static V5Route Parse(string? route, string? projectId)
    {
        // Surrounding whitespace and slashes are dropped, so "/p/x/" and "p/x" parse alike.
        string path = (route ?? string.Empty).Trim().Trim('/');
        // Query parameters follow the path: `tab`, `line`, `add` and the filter `f`.
        string? tab = null;
        string? line = null;
        string? add = null;
        string? filter = null;
        // The query is cut off before the path is split, so a `?` never reaches a segment.
        int q = path.IndexOf('?', StringComparison.Ordinal);
        if (q >= 0)
        {
            foreach (string kv in path[(q + 1)..].Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting at the first `=` only keeps any later `=` inside the value; a key with
                // no `=` is skipped, and for a repeated key the last one wins.
                string[] pair = kv.Split('=', 2);
                if (pair.Length == 2 && pair[0] == "tab")
                {
                    tab = pair[1];
                }
                else if (pair.Length == 2 && pair[0] == "line")
                {
                    line = pair[1];
                }
                else if (pair.Length == 2 && pair[0] == "add")
                {
                    add = pair[1];
                }
                else if (pair.Length == 2 && pair[0] == "f")
                {
                    filter = pair[1];
                }
            }
            path = path[..q];
        }
        string[] segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
        // Path writes a scoped destination under its project, "/p/{project}/…"; the project
        // segment is read here ("-" is none, which leaves the caller's) and dropped before the
        // destination is read.
        if (segments.Length > 1 && segments[0] == "p")
        {
            projectId = segments[1] == "-" ? projectId : segments[1];
            segments = segments.Length > 2 ? segments[2..] : [nameof(Dest.Overview)];
        }
        // Mix is written under "/tools".
        else if (segments.Length > 1 && segments[0] == "tools")
        {
            segments = segments[1..];
        }
        // Path writes Closeout as "final", which is not an enum name, so it is mapped back before
        // the enum parse.
        if (segments.Length > 0 && segments[0] == "final")
        {
            segments[0] = nameof(Dest.Closeout);
        }
        // Anything unrecognised lands on Today.
        if (segments.Length == 0 || !Enum.TryParse(segments[0], true, out Dest dest))
        {
            return new V5Route(Dest.Today);
        }
        // An unscoped destination never carries a project, whatever the caller passes.
        string? project = V5Nav.Destinations[dest].Scoped ? projectId : null;
        // Only the second segment is read; for Ipc the third is checked for "review" and any
        // others are ignored.
        string? second = segments.Length > 1 ? segments[1] : null;
        V5Route route0 = dest switch
        {
            // Ipc's segment is a number; anything else drops back to the tabs.
            Dest.Ipc when second is not null && int.TryParse(second, System.Globalization.NumberStyles.Integer, CultureInfo.InvariantCulture, out int certificate) =>
                new V5Route(Dest.Ipc, project, No: certificate, Review: segments.Length > 2 && segments[2] == "review", Tab: tab),
            Dest.Measure when second is not null => new V5Route(Dest.Measure, project, SheetId: second, Tab: tab),
            Dest.Rates when second is not null => new V5Route(Dest.Rates, project, Code: second, Tab: tab),
            Dest.Variations when second is not null => new V5Route(Dest.Variations, project, VariationId: second, Tab: tab),
            Dest.Settings when second == "members" => new V5Route(Dest.Members, null, Tab: tab),
            _ => new V5Route(dest, project, Code: line, Tab: tab),
        };
        // Add and Filter come from the query for every destination; an absent filter keeps
        // whatever the switch set.
        return add is null && filter is null ? route0 : route0 with { Add = add, Filter = filter ?? route0.Filter };
    }
}
