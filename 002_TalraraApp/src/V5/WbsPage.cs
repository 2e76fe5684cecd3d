using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The project's work breakdown: one tree per project, with the project roll, its
/// contract reference and the BOQ value set side by side, plus the archived view.
/// </summary>
public sealed class WbsPage : V5Page
{
    private bool _bin;
    private const string TopId = "root";
    private readonly HashSet<string> _open = new();

    public WbsPage(V5Context ctx) : base(ctx) { }

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // Archived mode needs the V6 client; without it an "archived" filter still renders the
        // live tree.
        _bin = Route.Filter == "archived" && Ctx.V6Client is not null;
        // Only the V6 read takes the archived flag.
        var outcome = Ctx.V6Client is { } v6
            ? await v6.WbsAsync(P, _bin).ConfigureAwait(true)
            : await Ctx.Client.WbsAsync(P).ConfigureAwait(true);
        // Archived mode renders the archived subtree only; empty means no archived rows
        // or no project work yet, never a fallback to the live breakdown.
        WbsNode? found = Ok(outcome);
        WbsNode top = found ?? Top();
        // Adding is offered only in the live view with the V6 client, and only when the read gave
        // a tree or said Empty. Errors and denials show no add button.
        bool fresh = Ctx.V6Client is not null && !_bin && (found is not null || outcome is ReadOutcome<WbsNode>.Empty);
        var header = Header(C.T("contract:"+"wbs.title"), null, null,
            fresh ? [AddButton(top)] : null,
            Crumbs(new (string, Action?)[] { (C.T("contract:"+"crumbs.contract"), null) }));
        // In archived mode every non-Ok outcome, errors included, shows the archived-empty panel.
        if (outcome is not ReadOutcome<WbsNode>.Ok ok)
            return Ui.Stack(28, header, _bin
                ? V5Parts.Empty(C.T("contract:"+"crud.wbs.archivedEmptyTitle"), C.T("contract:"+"crud.wbs.archivedEmptyText"), null, null, "undo")
                : StateOf(outcome, C.T("contract:"+"wbs.emptyTitle"),
                    fresh ? C.T("shell:entry.wbs.emptyText") : C.T("contract:"+"wbs.emptyText"),
                    fresh ? C.T("contract:"+"crud.wbs.emptyAdd") : null,
                    fresh ? () => OpenAdd(top, top) : null));
        WbsNode root = ok.Value;
        // The archived view is a flat list of the returned root's direct children; their own
        // children are not shown.
        if (_bin)
            return Ui.Stack(28, header, Crud.BinNote(
                C.T("contract:"+"crud.wbs.archivedEmptyText"),
                () => Ctx.Navigate(new V5Route(Dest.Wbs, P))),
                root.Children.Count > 0
                    ? V5Parts.Table(
                        [new(C.T("contract:"+"wbs.col.name"), Grow: 2.4), new(C.T("contract:"+"wbs.col.type"), W: 110), new(C.T("contract:"+"wbs.col.repeat"), 90, true)],
                        [.. root.Children.Select(n => WithEntry(new V5Row([
                            Ui.Prose(n.Name, V5Style.Body, null, false),
                            Ui.Text(C.T($"contract:wbs.types.{n.Type}"), V5Style.Footnote, "TalraraV5Ink2Brush"),
                            Ui.Figure(n.Repeat, 0, V5Style.Tabular, noWrap: true)]), root, n))],
                        null, C.T("contract:"+"crud.wbs.archivedLabel"))
                    : V5Parts.Empty(C.T("contract:"+"crud.wbs.archivedEmptyTitle"),
                        C.T("contract:"+"crud.wbs.archivedEmptyText"), null, null, "undo"));
        var kind = WbsVerdict.Of(root);
        var reference = WbsVerdict.Reference(root);
        // BOQ totals always come from the base client, even when the V6 client is present.
        var totals = Ok(await Ctx.Client.BoqTotalsAsync(P).ConfigureAwait(true));
        // The area column appears only when some node carries an area.
        bool hasArea = root.AreaRolled is not null || Any(root, n => n.Area is not null);
        // Opens the root and its first level. Ids already in the set stay open; nothing is cleared
        // here.
        _open.Add(root.Id);
        foreach (var c in root.Children) _open.Add(c.Id);
        // "entered" swaps the contract label; every other source, null included, keeps the default
        // label.
        string contractLabel = root.Allocation?.Source == "entered"
            ? C.T("contract:"+"r2b.entered") : C.T("contract:"+"wbs.contractLabel");
        // The ledger: the project roll and its contract reference, and the BOQ's value
        // when one is entered.
        List<LedgerItem> ledger =
        [
            new(C.T("contract:"+"wbs.heroLabel"),
                Ui.Money(root.Rolled, V5Style.Display, root.Breach is null ? null : "TalraraV5DangerBrush", true),
                Ui.Text(C.T("contract:"+"wbs.repeatNote"), V5Style.Caption, "TalraraV5Ink2Brush"),
                null, true),
            new(contractLabel,
                reference is { } referenceValue ? Ui.Money(referenceValue, V5Style.Title) : Ui.Text("—", V5Style.Title, "TalraraV5Ink3Brush"),
                root.Allocation?.Source == "boq" && reference is not null
                    ? Ui.Text(C.T("contract:"+"r2b.contractFromBoq"), V5Style.Caption, "TalraraV5Ink2Brush") : null),
            .. totals is { EffectiveValue: > 0 }
                ? new LedgerItem[] { new(C.T("contract:"+"boq.hero"), Ui.Money(totals.EffectiveValue, V5Style.Title), Ui.Text(C.T("contract:"+"boq.heroNote"), V5Style.Caption, "TalraraV5Ink2Brush")) }
                : [],
            .. root.AreaRolled is { } areaTotal
                ? new LedgerItem[] { new(C.T("shell:entry.wbs.areaTotal"), Ui.Qty(areaTotal, "م²", V5Style.Title, null, false, false, StoreyWords.AreaDecimals(areaTotal)),
                    Ui.Text(C.T("shell:entry.wbs.areaNote"), V5Style.Caption, "TalraraV5Ink2Brush")) }
                : []];
        var ledgerPart = V5Parts.Ledger(ledger);
        var verdict = Verdict(root, kind);
        var treeHost = new StackPanel();
        // Rebuilds the whole table from the root on every toggle. Rows under a closed node are not
        // created at all.
        void Render()
        {
            treeHost.Children.Clear();
            var rows = new List<V5Row>();
            void Collect(WbsNode n, int depth)
            {
                bool open = _open.Contains(n.Id);
                bool leaf = n.Children.Count == 0;
                var id = n.Id;
                var title = Ui.Row(6,
                    new Border { Width = depth * 20 },
                    leaf ? new Border { Width = 16 } : Ui.Glyph(open ? "caretDown" : "caretEnd", 16, "TalraraV5Ink2Brush"),
                    Ui.Prose(n.Name, depth == 0 ? V5Style.BodyStrong : V5Style.Body, "TalraraV5InkBrush", depth == 0),
                    n.Repeat > 1
                        ? Ui.Box(Ui.Row(1, Ui.Text("×", V5Style.Caption, "TalraraV5Ink2Brush"),
                                Ui.Figure(n.Repeat, 0, V5Style.Caption, "TalraraV5Ink2Brush", noWrap: true)),
                            "TalraraV5SunkenBrush", null, Talrara.Design.TokensV5.Radius.Pill, new Thickness(6, 0, 6, 0), 1)
                        : null);
                rows.Add(WithEntry(new V5Row([
                    title,
                    Ui.Text(C.T($"contract:wbs.types.{n.Type}"), V5Style.Footnote, "TalraraV5Ink2Brush"),
                    n.Repeat <= 1
                        ? Ui.Text("—", V5Style.Tabular, "TalraraV5Ink3Brush")
                        : Ui.Row(1, Ui.Text("×", V5Style.Tabular, "TalraraV5Ink2Brush"), Ui.Figure(n.Repeat, 0, V5Style.Tabular, noWrap: true)),
                    Ui.Figure(n.UnitValue, 0, V5Style.Tabular, "TalraraV5Ink2Brush", noWrap: true),
                    Ui.Figure(n.Rolled, 0, V5Style.Tabular, n.Breach is null ? null : "TalraraV5DangerBrush", depth == 0, noWrap: true),
                    .. (hasArea
                        ? new FrameworkElement[] { n.AreaRolled is { } nodeArea
                            ? Ui.Figure(nodeArea, 0, V5Style.Tabular, null, depth == 0, noWrap: true)
                            : Ui.Text("—", V5Style.Tabular, "TalraraV5Ink3Brush") }
                        : [])],
                    leaf ? null : () => { if (!_open.Remove(id)) _open.Add(id); Render(); },
                    n.Breach is null ? null : V5Tone.Danger), root, n));
                // Children are visited in order only under an open node, so the row order matches
                // the visible tree.
                if (open) foreach (var c in n.Children) Collect(c, depth + 1);
            }
            Collect(root, 0);
            treeHost.Children.Add(V5Parts.Table(
                [new(C.T("contract:"+"wbs.col.name"), Grow: hasArea ? 2.0 : 2.4), new(C.T("contract:"+"wbs.col.type"), W: 110), new(C.T("contract:"+"wbs.col.repeat"), 90, true), new(C.T("contract:"+"wbs.col.unitValue") + " د.ع", (hasArea ? 150 : 170), true), new(C.T("contract:"+"wbs.col.rolled") + " د.ع", (hasArea ? 170 : 190), true),
                    ..(hasArea ? new V5Column[] { new(C.T("shell:entry.wbs.areaCol"), 110, true) } : [])],
                rows, null, C.T("contract:"+"wbs.tree")));
        }
        void ExpandAll(WbsNode n)
        {
            _open.Add(n.Id);
            foreach (var c in n.Children) ExpandAll(c);
        }
        Render();
        var toolbar = Ui.Row(8,
            Ui.Button(C.T("contract:"+"wbs.expandAll"), V5ButtonKind.Ghost, "caretDown", () => { ExpandAll(root); Render(); }, true),
            Ui.Button(C.T("contract:"+"wbs.collapseAll"), V5ButtonKind.Ghost, "caretEnd", () => { _open.Clear(); _open.Add(root.Id); Render(); }, true),
            Ctx.V6Client is null ? null : Crud.BinChip(false, _ => Ctx.Navigate(new V5Route(Dest.Wbs, P, Filter: "archived"))));
        return Ui.Stack(28, header, ledgerPart, verdict, Ui.Stack(10, toolbar, treeHost),
            Ui.Text(C.T("contract:"+"wbs.sourceNote"), V5Style.Caption, "TalraraV5Ink2Brush"));
    }

    /// Whether any node in the subtree passes the test.
    private static bool Any(WbsNode n, Func<WbsNode, bool> test) =>
        test(n) || n.Children.Any(c => Any(c, test));

    /// <summary>
    /// The roll's verdict against the contract reference, plus a note on BOQ lines not
    /// yet placed in the breakdown.
    /// </summary>
    private FrameworkElement? Verdict(WbsNode root, WbsVerdict.Kind kind)
    {
        var allocation = root.Allocation;
        var unplaced = allocation is { UnplacedLines: > 0 } u
            ? Ui.Row(6, Ui.Glyph("info", 16, "TalraraV5Ink2Brush"),
                Ui.Text(C.T("shell:entry.wbs.unplaced"), V5Style.Footnote, "TalraraV5Ink2Brush", false, false),
                Ui.Figure(u.UnplacedLines, 0, V5Style.Footnote, "TalraraV5Ink2Brush", noWrap: true), Ui.Text("·", V5Style.Footnote, "TalraraV5Ink3Brush"),
                Ui.Money(u.UnplacedValue, V5Style.Footnote, "TalraraV5Ink2Brush"),
                Ui.Button(C.T("contract:"+"r2b.unplacedAction"), V5ButtonKind.Ghost, "boq", () =>
                    Ctx.Navigate(new V5Route(Dest.Boq, P)), true))
            : null;
        // With a breach, Over shows the breach's own limit; without one it falls back to a general
        // mismatch message.
        FrameworkElement? band = kind switch
        {
            WbsVerdict.Kind.Over => root.Breach is { } b ? Limit(b) : Ui.Why(V5Tone.Danger, C.T("contract:"+"wbs.mismatch")),
            WbsVerdict.Kind.Match => V5Parts.Quiet(allocation?.Source == "boq"
                ? C.T("contract:"+"r2b.matchBoq") : C.T("contract:"+"wbs.match")),
            WbsVerdict.Kind.Under => Ui.Stack(6,
                Ui.Row(6, Ui.Glyph("clock", 16, "TalraraV5WarnBrush"), Ui.Text(C.T("shell:entry.wbs.unallocated"), V5Style.Footnote, "TalraraV5WarnBrush", true, false),
                    Ui.Money(allocation!.Unallocated, V5Style.Footnote, "TalraraV5WarnBrush", true)),
                Ui.Why(V5Tone.Warn, allocation.Source == "boq" ? C.T("contract:"+"r2b.unallocatedBoq")
                    : C.T("contract:"+"r2b.unallocatedEntered"))),
            // The BOQ readback is unknown: absence, named; the WBS lines below stay.
            WbsVerdict.Kind.Unknown => V5Parts.Banner(V5Tone.Neutral, C.T("shell:entry.wbs.unknown"), C.T("shell:entry.wbs.unknownText"),
                null, [Ui.Button(C.T("contract:"+"wbs.openBoq"), V5ButtonKind.Secondary, "boq", () =>
                    Ctx.Navigate(new V5Route(Dest.Boq, P)), false)], "info"),
            _ => null
        };
        // Returns null only when there is neither a verdict band nor an unplaced-lines note;
        // either one alone is still stacked.
        return band is null && unplaced is null ? null : Ui.Stack(8, band, unplaced);
    }

    private string Noun => C.T("contract:"+"crud.wbs.noun");

    private Button AddButton(WbsNode root) => Crud.Add(Ctx, Noun, () => OpenAdd(root, root));

    /// The row's menu: add a child, edit, move and archive — or restore in the archived view.
    private V5Row WithEntry(V5Row row, WbsNode root, WbsNode n)
    {
        // Without the V6 client, rows get no menu and no edit action.
        if (Ctx.V6Client is not { } v6) return row;
        // A node without permissions is gated as Allowed.Unknown.
        var allowed = n.Allowed ?? Allowed.Unknown;
        string name = C.T("contract:"+"crud.wbs.row", ("name", n.Name));
        if (_bin)
            return row with
            {
                Menu = Crud.Menu(Ctx, [
                    new CrudAction(Crud.W("archive.restore"), () => Crud.RestoreAsync(Ctx, name, () => v6.RestoreWbsNodeAsync(P, n.Id)), allowed.Restore, false)]),
                MenuLabel = Crud.W("row.menu") + " — " + name,
            };
        return row with
        {
            Menu = Crud.Menu(Ctx, [
                new CrudAction(C.T("contract:"+"crud.wbs.addChild"), () => OpenAdd(root, n), allowed.Edit, false),
                new CrudAction(Crud.W("row.edit"), () => OpenEdit(n), allowed.Edit, false),
                new CrudAction(C.T("contract:"+"crud.wbs.move"), () => OpenMove(root, n),
                    n.Id == root.Id ? new Gate(false, "status", Crud.Why(allowed.Archive), null) : allowed.Edit, false),
                CrudAction.Separator,
                new CrudAction(Crud.W("row.archive"), () => Crud.ArchiveAsync(Ctx, name,
                    () => v6.ArchiveWbsNodeAsync(P, n.Id), () => v6.RestoreWbsNodeAsync(P, n.Id)), allowed.Archive, true)]),
            OnEdit = allowed.Edit.Ok ? () => OpenEdit(n) : null,
            MenuLabel = Crud.W("row.menu") + " — " + name,
            EditLabel = Crud.W("row.edit") + " — " + name,
        };
    }

    private static WbsNode Top() => new(TopId, "project", C.T("shell:entry.wbs.top"), 1, 0m, true, []);

    /// A parent picker over the tree, depth-indented.
    private ComboBox Parents(WbsNode root, string? selected, string? except = null)
    {
        var items = new List<(string, string)>();
        void Walk(WbsNode x, int depth)
        {
            // Returning before the children are walked drops the excluded node's whole subtree, so
            // a node cannot be moved under itself or its descendants.
            if (x.Id == except) return;
            // Two spaces of indent per depth; for example, depth 2 gives four leading spaces.
            items.Add((x.Id, new string(' ', depth * 2) + (x.Id == TopId ? C.T("shell:entry.wbs.top") : x.Name)));
            foreach (var c in x.Children) Walk(c, depth + 1);
        }
        Walk(root, 0);
        return Crud.Choice(C.T("contract:"+"crud.wbs.parent"), items, selected);
    }

    /// The optional area field — offered only when the live client can write an area.
    private TextBox? AreaField(decimal? value) => Ctx.Client is not IContractClient
        ? null : Crud.Number(C.T("shell:entry.wbs.area"), value, C.T("shell:entry.wbs.areaHint"));

    /// The problem one of this flow's fields carries, from the shared checks.
    private static Func<FieldProblem?> Check(Func<EntryChecks.WbsInput> input, string field) =>
        () => EntryChecks.Wbs(input()).FirstOrDefault(p => p.Field == field);

    private void OpenAdd(WbsNode root, WbsNode parent)
    {
        // A new node starts with a repeat of 1.
        int layers = 1;
        var under = Parents(root, parent.Id);
        var type = Crud.Choice(C.T("contract:"+"crud.wbs.type"), [.. Types.Select(t => (t, C.T($"contract:wbs.types.{t}")))], "element");
        var name = Crud.Text(C.T("contract:"+"crud.wbs.name"), hint: C.T("shell:entry.auto.named"));
        var repeat = Crud.Number(C.T("contract:"+"crud.wbs.repeat"), layers, C.T("contract:"+"crud.wbs.repeatHint"));
        var unit = Crud.Number(C.T("contract:"+"crud.wbs.unitValue") + " د.ع", null, C.T("contract:"+"crud.wbs.unitValueHint"));
        var area = AreaField(null);
        var notes = new StackPanel { Spacing = 6 };
        var form = new FormSlots();
        async Task<bool> Confirm()
        {
            notes.Children.Clear();
            if (!form.ValidateAll()) return false;
            string key = EntryChecks.WbsName(name.Text);
            var outcome = await Ctx.V6Client!.AddWbsNodeAsync(P,
                new WbsNodeDraft(Crud.Key(under) ?? root.Id, Crud.Key(type) ?? "element", key,
                    EntryChecks.WbsRepeat(repeat.Text),
                    EntryBounds.Amount(unit.Text).Value)).ConfigureAwait(true);
            // The area is the node's own endpoint, set right after the write confirms.
            if (outcome is WriteOutcome<WbsNode>.Ok wrote
                && area is not null && EntryBounds.Qty(area.Text).Value is decimal a
                && Ctx.Client is IContractClient seam
                && WbsPage.NewNode(wrote.Value, key, Crud.Key(under)) is { } made)
            {
                // Once the area path is taken, it returns true and the saved message reflects the
                // area write's outcome, not the node write's.
                Crud.Saved(Ctx, await seam.SetWbsNodeAreaAsync(P, made.Id, a).ConfigureAwait(true), C.T("contract:"+"crud.wbs.added"));
                return true;
            }
            // Taken when the node write fails, no valid area was entered, the client cannot write
            // areas, or the new node cannot be found. The node is then saved without an area.
            return form.Saved(Ctx, outcome, C.T("contract:"+"crud.wbs.added"));
        }
        OpenPanel(new EditPanel(C.T("contract:"+"crud.wbs.addTitle"),
            Ui.Stack(6, form.Add(new FieldSlot(under, "parentId")), form.Add(new FieldSlot(type, "type")),
                form.Add(new FieldSlot(name, "name", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area?.Text ?? ""), "name"))),
                form.Add(new FieldSlot(repeat, "repeat", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area?.Text ?? ""), "repeat"))),
                form.Add(new FieldSlot(unit, "unitValue", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area?.Text ?? ""), "unitValue"))),
                area is null ? null : form.Add(new FieldSlot(area, "area", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area.Text), "area"))), notes),
            Confirm, C.T("contract:"+"crud.wbs.addDesc"), Crud.W("form.save"),
            () => name.Text.Length > 0 || unit.Text.Length > 0, name));
    }

    /// Which node a save answered with — matching by name alone is wrong the moment two
    /// siblings share one.
    internal static WbsNode? NewNode(WbsNode answered, string name, string? parentId)
    {
        ArgumentNullException.ThrowIfNull(answered);
        // A direct answer is taken as the new node when its name matches, it has no children, and
        // it is not the parent itself.
        if (answered.Name == name && answered.Children.Count == 0 && answered.Id != parentId) return answered;
        // A nested save answers with the whole root tree: descend the named parent,
        // then take its last match.
        var scope = parentId is null or "" or TopId ? answered : Find(answered, n => n.Id == parentId);
        var node = scope?.Children.LastOrDefault(c => c.Name == name);
        // If the parent is not found, or holds no child of that name, the whole tree is searched
        // by name.
        return node ?? Find(answered, n => n.Name == name);
    }

    /// Edits the node — name, repeat, unit value, and the area where the client can write one.
    private void OpenEdit(WbsNode n)
    {
        var name = Crud.Text(C.T("contract:"+"crud.wbs.name"), n.Name, hint: C.T("shell:entry.auto.named"));
        var repeat = Crud.Number(C.T("contract:"+"crud.wbs.repeat"), n.Repeat, C.T("contract:"+"crud.wbs.repeatHint"));
        var unit = Crud.Number(C.T("contract:"+"crud.wbs.unitValue") + " د.ع", n.UnitValue, C.T("contract:"+"crud.wbs.unitValueHint"));
        var area = AreaField(n.Area);
        var notes = new StackPanel { Spacing = 6 };
        var form = new FormSlots();
        var unitSlot = new FieldSlot(unit, "unitValue", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area?.Text ?? ""), "unitValue"))
            // Only a leaf carries the entered unit value.
            { Visibility = n.Children.Count == 0 ? Visibility.Visible : Visibility.Collapsed };
        // With no area field, the node's current area stands.
        decimal? Area() => area is null ? n.Area : EntryBounds.Qty(area.Text).Value;
        // Counts as a change only when the text parses and differs from the stored area; bad input
        // is not dirty.
        bool AreaMoved() => area is not null && EntryBounds.Qty(area.Text).Ok && Area() != n.Area;
        bool Dirty() => name.Text != n.Name || Crud.Dec(repeat) != n.Repeat || Crud.Dec(unit) != n.UnitValue || AreaMoved();
        async Task<bool> Confirm()
        {
            notes.Children.Clear();
            if (!form.ValidateAll()) return false;
            decimal? entered = Area();
            var outcome = await Ctx.V6Client!.UpdateWbsNodeAsync(P,
                n.Id, new WbsNodePatch(EntryChecks.WbsName(name.Text), EntryChecks.WbsRepeat(repeat.Text),
                    EntryBounds.Amount(unit.Text).Value)).ConfigureAwait(true);
            // The area is written only after the patch succeeds. Its outcome then replaces the
            // patch's in the saved message.
            if (AreaMoved() && entered is decimal a && outcome is WriteOutcome<WbsNode>.Ok
                && Ctx.Client is IContractClient seam)
                return form.Saved(Ctx, await seam.SetWbsNodeAreaAsync(P, n.Id, a).ConfigureAwait(true), C.T("contract:"+"crud.wbs.edited"));
            return form.Saved(Ctx, outcome, C.T("contract:"+"crud.wbs.edited"));
        }
        OpenPanel(new EditPanel(C.T("contract:"+"crud.wbs.editTitle"),
            Ui.Stack(6, form.Add(new FieldSlot(name, "name", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area?.Text ?? ""), "name"))),
                form.Add(new FieldSlot(repeat, "repeat", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area?.Text ?? ""), "repeat"))),
                form.Add(unitSlot),
                area is null ? null : form.Add(new FieldSlot(area, "area", Check(() => new EntryChecks.WbsInput(name.Text, repeat.Text, unit.Text, area.Text), "area"))), notes),
            Confirm, C.T("contract:"+"crud.wbs.editDesc"), Crud.W("edit.save"),
            Dirty, name));
    }

    /// Moves a node under another parent; the picker excludes the node's own subtree.
    private void OpenMove(WbsNode root, WbsNode n)
    {
        var under = Parents(root, null, except: n.Id);
        OpenPanel(new EditPanel(C.T("contract:"+"crud.wbs.moveTitle"),
            Ui.Stack(14, Ui.Prose(n.Name, V5Style.BodyStrong, null, true), under),
            async () => Crud.Saved(Ctx, await Ctx.V6Client!.UpdateWbsNodeAsync(P,
                n.Id, new WbsNodePatch(null, null, null, Crud.Key(under))).ConfigureAwait(true),
                C.T("contract:"+"crud.wbs.moved")),
            C.T("contract:"+"crud.wbs.moveDesc"), C.T("contract:"+"crud.wbs.moveSubmit")));
    }

    /// <summary>
    /// The order the type picker lists; "element" is the default choice.
    /// </summary>
    private static readonly string[] Types =
        ["phase", "zone", "building", "floor", "segment", "span", "area", "element", "custom"];

    internal static WbsNode? Find(WbsNode n, Func<WbsNode, bool> test) =>
        test(n) ? n : n.Children.Select(c => Find(c, test)).LastOrDefault(x => x is not null);
}
