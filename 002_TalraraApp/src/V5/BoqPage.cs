using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

/// <summary>The bill of quantities — the spine of the relationship (grid anatomy, §15.1).
/// Columns, never prose (§19.4): the measured values and the allowed price read as
/// the same number-side treatment.
/// <remarks>
/// Toolbar, search and the filter chips live here, next to the columns that define what the query
/// means: while a filter is active the request carries the settled query and the server answers;
/// the client filter stays beneath it for the instant before that arrives and for sessions without
/// the server filter. Each change settles for 250 ms; a later response for an older
/// query never overwrites the current one. The footer shows the unfiltered total, or the filtered
/// pair while a filter is active.
/// </remarks>
/// </summary>
public sealed partial class BoqPage : V5Page
{
	/// <summary>
	/// The line code whose inspector is open, or null; opening the same row again closes it.
	/// </summary>
	private string? _open;
	/// <summary>
	/// True while the archived set is shown; once set by the route it stays set until a bin chip or
	/// note clears it.
	/// </summary>
	private bool _bin;
	private const string AnalysisKey = "rate-analysis";
	// The search field; each build makes a new one that carries the text over.
	private TextBox _search = new();
	// The chips' state, so a load rebuilds them.
	private readonly HashSet<string> _chips = [];

	public BoqPage(V5Context ctx) : base(ctx)
	{
		// What the route carried — set before the field is built, so the first render opens it.
		_open = ctx.Route.Code;
	}

	public override Control? Filter => _search;

	// The line's last over-limit sheet, else its last sheet, else the variations page.
	private async Task OpenOverSheetAsync(string code)
	{
		// A failed read gives an empty list here, so the page falls back to the variations route
		// rather than throwing.
		IReadOnlyList<Sheet> sheets = List(await Ctx.Client.SheetsAsync(P, code));
		// A breached sheet wins over a later clean one; with no sheets at all the pick is null.
		Sheet? pick = sheets.LastOrDefault(s => s.Breach != null) ?? sheets.LastOrDefault();
		Ctx.Navigate(pick == null
			? new V5Route(Dest.Variations, P)
			: new V5Route(Dest.Measure, P, pick.Id));
	}

	protected override async Task<FrameworkElement> BuildAsync()
	{
		// Each build gets a fresh box, so the handlers hooked below attach only to this build's
		// field while the typed text survives the rebuild.
		_search = new TextBox { Text = _search.Text };
		// The archived route turns the bin on, but a later route without it does not turn it off.
		_bin = _bin || Route.Filter == "archived";
		// The lines come through the v6 client when present (the archived set in the bin), else the
		// plain read; totals ride the filter-free read.
		ReadOutcome<IReadOnlyList<BoqLine>> boq = Ctx.V6Client is { } v6 ? await v6.BoqAsync(P, _bin) : await Ctx.Client.BoqAsync(P);
		IReadOnlyList<BoqLine> lines = List(boq);
		BoqTotals? totals = Ok(await Ctx.Client.BoqTotalsAsync(P));
		// The add gate reads the active lines, also from the bin.
		IReadOnlyList<BoqLine> activeLines = _bin && Ctx.V6Client != null ? List(await Ctx.V6Client.BoqAsync(P, false)) : lines;
		foreach (BoqLine l in lines)
			Ctx.Offer(new PaletteItem("item:" + l.Code, PaletteGroup.Items, l.Desc, Loc.T("home:common.item"), l.Code, l.Code, null, "boq", null), () => Ctx.Navigate(new V5Route(Dest.Boq, P, Code: l.Code)));

		// Toolbar — exports (§12.4) and, when the v6 client is live, the one creation button (§15.3).
		var exports = new DropDownButton { Content = Ui.Row(6, Ui.Glyph("export", 18, "TalraraV5InkBrush"), Ui.Text(Loc.T("contract:boq.export"), V5Style.S14, wrap: false)), MinHeight = Ui.Density.Control, CornerRadius = new CornerRadius(TokensV5.Radius.Control), Background = Ui.B("TalraraV5PanelBrush"), BorderBrush = Ui.B("TalraraV5LineStrongBrush") };
		var menu = new MenuFlyout();
		// The export format travels as the second string of each pair, and the first is the label
		// key.
		foreach ((string key, string to) in new[] { ("exportPdf", "pdf"), ("exportXlsx", "xlsx"), ("exportDocx", "docx"), ("exportWhatsapp", "whatsapp") })
		{
			// A per-item copy of the loop value for the click handler.
			string f = to;
			var item = new MenuFlyoutItem { Text = Loc.T("contract:boq." + key) };
			item.Click += async (_, _) =>
			{
				WriteOutcome<ExportJob> job = await Ctx.Client.RequestExportAsync(new ExportSpec(P, "boq",
					Loc.T("contract:boq.exportRef"), f, Loc.T("contract:boq.exportTemplate")));
				// A failure with no message falls back to the generic failed text; the tone
				// follows success only.
				Ctx.Toast(job is WriteOutcome<ExportJob>.Ok o ? Loc.T("contract:boq.exportQueuedText", ("ref", o.Value.Ref)) : (job as WriteOutcome<ExportJob>.Error)?.Value?.Message ?? Loc.T("contract:boq.exportFailed"), job is WriteOutcome<ExportJob>.Ok ? V5Tone.Ok : V5Tone.Danger, Loc.T("contract:boq.exportOpen"), () => Ctx.Navigate(new V5Route(Dest.Reports, P)));
			};
			menu.Items.Add(item);
		}
		// The flyout opens right to left to match the page's Arabic currency labels.
		menu.MenuFlyoutPresenterStyle = new Style(typeof(MenuFlyoutPresenter)) { Setters = { new Setter(FrameworkElement.FlowDirectionProperty, FlowDirection.RightToLeft) } };
		exports.Flyout = menu;

		FrameworkElement header = Header(Loc.T("contract:boq.title"), null,
			totals == null ? null : Ui.Row(6, Ui.Text(Loc.T("contract:common.asOf"), V5Style.S11, "TalraraV5Ink2Brush"), Ui.Stamp(totals.AsOf)),
			Ctx.V6Client != null ? new FrameworkElement[] { exports, AddButton(activeLines) } : [exports],
			Crumbs((Loc.T("contract:crumbs.contract"), null)));
		// The bin view returns early: it has no ledger, banners, search or inspector, and every
		// row carries only a restore entry.
		if (_bin)
		{
			FrameworkElement archived = lines.Count == 0
				? V5Parts.Empty(Loc.T("contract:crud.boq.archivedEmptyTitle"), Loc.T("contract:crud.boq.archivedEmptyText"), null, null, "undo")
				: V5Parts.Table(
					new[] { new V5Column(Loc.T("contract:boq.col.code"), 84), new V5Column(Loc.T("contract:boq.col.desc"), 0, Star: 2.2), new V5Column(Loc.T("contract:boq.col.unit"), 60), new V5Column(Loc.T("contract:boq.col.contract"), 120, Numeric: true), new V5Column(Loc.T("contract:boq.col.rate") + " د.ع", 120, Numeric: true) },
					lines.Select(l => WithEntry(new V5Row(new FrameworkElement[] { Ui.Token(l.Code), Ui.Prose(l.Desc, V5Style.S13, "TalraraV5Ink2Brush", false), Ui.Text(l.UnitText, V5Style.S12, "TalraraV5Ink2Brush"), Ui.Figure(l.Contract), Ui.Figure(l.Rate, decimals: 2) }), l)).ToArray(),
					null, Loc.T("contract:crud.boq.archivedLabel"));
			// The toggle leaves from here: the register is the active surface.
			return Ui.Stack(28, header,
				Crud.BinNote(Loc.T("contract:crud.boq.archivedEmptyText"), () => { _bin = false; Ctx.Navigate(new V5Route(Dest.Boq, P)); }),
				Ui.Row(8, Crud.BinChip(true, b => { _bin = false; Ctx.Navigate(new V5Route(Dest.Boq, P)); })),
				archived);
		}
		// With no lines, the state of the read decides between an empty page and an error, and
		// adding is offered only with the v6 client.
		if (lines.Count == 0)
			return Ui.Stack(28, header, StateOf(boq,
				Loc.T("contract:boq.emptyTitle"), Loc.T("contract:boq.emptyText"),
				Ctx.V6Client == null ? null : Loc.T("contract:crud.boq.emptyAdd"), Ctx.V6Client == null ? null : AddAction));

		// The invariant block, stated once as the ledger lays it (§7.3, §15.15): the two
		// headline figures first, then the structure between them.
		FrameworkElement inv = totals == null ? new Border() : V5Parts.Ledger(
		[
			new(Loc.T("contract:boq.hero"), Ui.Money(totals.EffectiveValue, V5Style.H2, strong: true), Ui.Text(Loc.T("contract:boq.heroNote"), V5Style.S11, "TalraraV5Ink2Brush"), null, true),
			new(Loc.T("contract:boq.contractValue"), Ui.Money(totals.ContractValue, V5Style.S16)),
			.. ContractValues.ShowsEntered(totals) ? new LedgerItem[]
			{
				new(Loc.T("contract:r2b.entered"), Ui.Money(totals.EnteredValue, V5Style.S16, "TalraraV5Ink2Brush"),
					ContractValues.Gap(totals) is { } gap && gap != 0
						? Ui.Row(4, Ui.Text(Loc.T("contract:r2b.gap"), V5Style.S11, "TalraraV5WarnBrush"), Ui.Money(gap, V5Style.S11, "TalraraV5WarnBrush", decimals: 0, add: true))
						: null)
			} : [],
			new(Loc.T("contract:boq.variationValue"), Ui.Money(totals.VariationValue, V5Style.S16, add: true)),
			new(Loc.T("contract:boq.executedValue"), Ui.Money(totals.ExecutedValue, V5Style.S16, strong: true), Ui.Text(Loc.T("contract:boq.executedNote"), V5Style.S11, "TalraraV5Ink2Brush"))
		]);

		var outcome = new List<UIElement>();
		// Each breached line gets its own danger banner, listed before any pending-variation
		// banner.
		foreach (BoqLine l in lines.Where(x => x.Breach != null))
			outcome.Add(V5Parts.Banner(V5Tone.Danger, l.Code + " · " + l.Desc + " — " + Loc.T("contract:boq.outcomeOver"), l.Breach!.Text, null,
				new FrameworkElement[] { Ui.Button(Loc.T("contract:boq.outcomeOverAction"), V5ButtonKind.Primary, "variations", () => _ = OpenOverSheetAsync(l.Code)), Ui.Button(Loc.T("contract:common.open"), V5ButtonKind.Secondary, onClick: () => Ctx.Navigate(new V5Route(Dest.Boq, P, Code: l.Code))) }));

		// A line whose variation awaits approval: the banner states its signed quantity and value.
		foreach (BoqLine l in lines.Where(x => x.PendingVariation != null))
		{
			PendingVariation pv = l.PendingVariation!;
			// The pending quantity gets its sign from the variation kind, so an omission reads as
			// a negative figure.
			decimal signed = VariationQty.Signed(pv.Qty, pv.Kind);
			FrameworkElement diff = Ui.Row(6,
				Ui.Prose(Loc.T("contract:boq.pendingNote", ("ref", pv.Ref)), V5Style.S13, "TalraraV5InkBrush", wrap: false),
				Ui.Qty(signed, l.UnitText, V5Style.S13, "TalraraV5InkBrush", strong: true, add: VariationQty.Plus(signed)),
				pv.Value is { } net ? Ui.Row(2, Ui.Text("(", V5Style.S13, "TalraraV5Ink2Brush"), Ui.Money(net, V5Style.S13, "TalraraV5Ink2Brush", add: net > 0), Ui.Text(")", V5Style.S13, "TalraraV5Ink2Brush")) : null);
			// The negative top margin tucks the figure row up against the banner title.
			diff.Margin = new Thickness(0, -6, 0, 0);
			outcome.Add(V5Parts.Banner(V5Tone.Info, Loc.T("contract:boq.outcomePending"), null, null, [diff], "clock"));
		}
		// A quiet note stands in when no line is over or pending, so the block is never empty.
		if (outcome.Count == 0) outcome.Add(V5Parts.Quiet(Loc.T("contract:boq.outcomeOk")));

		_search.PlaceholderText = Loc.T("contract:boq.searchPlaceholder");
		_search.MaxWidth = 320;
		_search.HorizontalAlignment = HorizontalAlignment.Left;
		// The filter chips, the legend and the bin chip sit under the search field.
		var chipRow = Ui.Row(6);
		var body = new Grid();
		// Server filtering happens only when the client implements this interface; otherwise every
		// query is filtered locally.
		IContractClient? r4 = Ctx.Client as IContractClient;
		string? shownKey = null;
		IReadOnlyList<BoqLine>? serverRows = null;
		BoqFilteredTotals? filtered = null;
		bool busy = false;
		// Counts fetches; a response whose number is no longer the latest is dropped.
		int asked = 0;
		DispatcherQueueTimerHandle? wait = null;
		IReadOnlyList<BoqLayout.Spec>? tier = null;
		// Width reserved for the row-action column: none without the v6 client, wider in field
		// mode.
		double actions = Ctx.V6Client == null ? 0 : Ui.Field ? 100 : 84;
		// The request: the search text and the chips, in ordinal order.
		BoqQuery Query()
		{
			string q = _search.Text.Trim();
			// Sorting the chips gives the same key for the same set however they were toggled, so
			// a cached answer still matches.
			var filters = new List<string>(); filters.AddRange(_chips.Order(StringComparer.Ordinal));
			return new BoqQuery(q, filters, null);
		}
		// The local filter, over the loaded lines.
		List<BoqLine> Rows()
		{
			string q = PaletteSearch.Normalize(_search.Text);
			// A line passes when it matches the text and any one ticked chip; chips combine by OR.
			// Near means at least 90% executed: effective 100, executed 90 is near, 89 is not. The
			// unplaced chip has no local test, so with only it ticked nothing shows until the
			// server answers.
			return lines.Where(l => (q.Length == 0 || PaletteSearch.Normalize(l.Code + " " + l.Desc).Contains(q, StringComparison.Ordinal))
				&& (_chips.Count == 0
					|| _chips.Contains("over") && l.Breach != null
					|| _chips.Contains("near") && l.Breach == null && l.Effective > 0 && l.Executed >= 0.9m * l.Effective
					|| _chips.Contains("variation") && (l.Variation != 0 || l.PendingVariation != null)
					|| _chips.Contains("notStarted") && l.Executed == 0)).ToList();
		}
		// The table's width: the body's own, less the inspector while one is open beside it.
		double TableWidth()
		{
			string? open = _open;
			// 384 is the 360 inspector column plus 24 spacing; only counted when the open code is
			// among the loaded lines and not in field mode.
			return body.ActualWidth - (open != null && lines.Any(l => l.Code == open) && !Ui.Field ? 384 : 0);
		}
		// Without a filter or a server filter the local rows show at once; otherwise a changed query
		// asks the server after it settles.
		void Refresh()
		{
			BoqQuery q = Query();
			// A cleared query or a client without server filtering cancels any pending wait and
			// shows local rows straight away.
			if (!q.Active || r4 == null)
			{
				wait?.Cancel();
				busy = false;
				Redraw();
				return;
			}
			// Only a query not already shown restarts the 250 ms wait; the local rows still redraw
			// meanwhile.
			if (Key(q) != shownKey)
			{
				busy = true;
				wait?.Cancel();
				wait = DispatcherQueueTimerHandle.After(_search.DispatcherQueue, TimeSpan.FromMilliseconds(250), () => _ = Fetch(q));
			}
			Redraw();
		}
		async Task Fetch(BoqQuery q)
		{
			int mine = ++asked;
			// Both requests start before either is awaited, so they run side by side.
			Task<ReadOutcome<IReadOnlyList<BoqLine>>> pageTask = r4!.BoqAsync(P, q);
			Task<ReadOutcome<BoqTotals>> totalsTask = r4!.BoqTotalsAsync(P, q);
			ReadOutcome<IReadOnlyList<BoqLine>> page = await pageTask;
			ReadOutcome<BoqTotals> tot = await totalsTask;
			// Checking the live query as well as the counter drops answers whose text changed back
			// and forth while waiting.
			if (mine != asked || Key(Query()) != Key(q)) return; // the field moved on while this idled
			busy = false;
			// Any failure clears the server result, so the list falls back to the local filter and
			// the footer to its local note.
			if (page is ReadOutcome<IReadOnlyList<BoqLine>>.Error || tot is not ReadOutcome<BoqTotals>.Ok)
			{
				shownKey = null; serverRows = null; filtered = null;
			}
			else
			{
				shownKey = Key(q);
				// A success with no value is taken as an empty page.
				serverRows = (page as ReadOutcome<IReadOnlyList<BoqLine>>.Ok)?.Value ?? Array.Empty<BoqLine>();
				filtered = ((ReadOutcome<BoqTotals>.Ok)tot).Value.Filtered;
			}
			Redraw();
		}
		// The footer's badge and figure: totals unfiltered, the filtered pair while a filter is
		// active — present, or local and in flight.
		(FrameworkElement Badge, FrameworkElement Figure) Footer(bool active)
		{
			FrameworkElement overall = Ui.Row(6, Ui.Text(Loc.T("shell:entry.boq.overall"), V5Style.S11, "TalraraV5Ink2Brush", wrap: false), Ui.Money(totals?.EffectiveValue, V5Style.S11, "TalraraV5Ink2Brush", strong: false));
			// Without a filter the footer shows the overall effective value.
			if (!active) return (Ui.Text(Loc.T("contract:boq.totals"), V5Style.S14, bold: true), Ui.Figure(totals?.EffectiveValue, decimals: 0, strong: true));
			if (filtered is { } f && serverRows is { })
				return (Ui.Stack(2,
					Ui.Row(6, Ui.Text(Loc.T("shell:entry.boq.filteredLabel"), V5Style.S14, bold: true, wrap: false),
						Ui.Text("·", V5Style.S11, "TalraraV5Ink3Brush"),
						Ui.Text(Loc.T("shell:entry.boq.filteredLines"), V5Style.S11, "TalraraV5Ink2Brush", wrap: false),
						Ui.Figure(f.Lines, decimals: 0, style: V5Style.S11, tone: "TalraraV5Ink2Brush")),
					overall),
					Ui.Figure(f.EffectiveValue, decimals: 0, strong: true));
			// While filtered but without a server answer, the figure is a dash: a sum of local
			// rows would not match the server's figure.
			return (Ui.Stack(2,
				Ui.Text(Loc.T("shell:entry.boq.filteredLabel"), V5Style.S14, bold: true, wrap: false),
				Ui.Text(busy ? Loc.T("shell:entry.boq.filteredBusy") : Loc.T("shell:entry.boq.filteredLocal"), V5Style.S11, "TalraraV5Ink2Brush"),
				overall),
				Ui.Text("—", V5Style.Figure, "TalraraV5Ink3Brush"));
		}
		void Redraw()
		{
			bool active = Query().Active;
			// Server rows are used only if they answer the exact current query; otherwise the
			// local filter applies.
			List<BoqLine> rows = active && serverRows != null && Key(Query()) == shownKey ? serverRows.ToList() : Rows();
			// Tier first (BO-1.17): the body's measured width and the lead actions' column set it;
			// crossing reflows the whole grid.
			tier = BoqLayout.For(TableWidth(), actions);
			IReadOnlyList<BoqLayout.Spec> cols = tier;
			(FrameworkElement badge, FrameworkElement fig) = Footer(active);
			FrameworkElement table;
			if (rows.Count != 0)
			{
				var footer = new List<FrameworkElement?> { badge };
				// Blank cells fill between the badge and the figure, so the footer has as many
				// cells as the table has columns; this needs at least two columns.
				footer.AddRange(Enumerable.Repeat<FrameworkElement?>(null, cols.Count - 2));
				footer.Add(fig);
				table = V5Parts.Table(
					cols.Select(c => new V5Column(Cell(c.Col), c.Width, Numeric: c.Col is not (BoqLayout.Col.Code or BoqLayout.Col.Desc or BoqLayout.Col.Unit or BoqLayout.Col.Tape), Star: c.Star > 0 ? c.Star : 1)).ToArray(),
					rows.Select(l =>
					{
						// The row's why is the per-line status strip (UX-7.6): danger over the limit,
						// info while a variation is pending.
						V5Tone? bar = l.Breach != null ? V5Tone.Danger : l.PendingVariation != null ? V5Tone.Info : null;
						FrameworkElement[] cells = cols.Select(c => Cell(c.Col, l)).ToArray();
						return WithEntry(new V5Row(cells, () => Open(l.Code), bar,
							l.Breach != null ? Ui.Why(V5Tone.Danger, l.Breach.Title) : null,
							l.Code == _open), l);
					}).ToArray(),
					footer,
					Loc.T("contract:boq.tableLabel"));
			}
			else
			{
				table = V5Parts.Empty(Loc.T("contract:projects.noMatchTitle"), Loc.T("shell:entry.boq.filteredEmptyText"),
					Loc.T("contract:common.clearFilters"), () => { _chips.Clear(); _search.Text = string.Empty; Chips(); Refresh(); }, "info");
			}
			body.Children.Clear(); body.ColumnDefinitions.Clear();
			// The inspector column is added only when the open code is in the loaded lines and not
			// in field mode, the same test TableWidth uses.
			if (_open is { } code && lines.FirstOrDefault(l => l.Code == code) is { } line && !Ui.Field)
			{
				body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(360) });
				body.ColumnSpacing = 24;
				body.Children.Add(table);
				FrameworkElement inspector = Inspector(line);
				Grid.SetColumn(inspector, 1);
				body.Children.Add(inspector);
				return;
			}
			body.Children.Add(table);
		}
		void Chips()
		{
			chipRow.Children.Clear();
			// Unplaced is offered only where the server filters it.
			string[] keys = r4 == null
				? new[] { "over", "near", "variation", "notStarted" }
				: new[] { "over", "near", "variation", "notStarted", "unplaced" };
			// Toggling a chip rebuilds the whole row so every toggle reflects the set.
			foreach (string k in keys)
				chipRow.Children.Add(new ToggleButton(k == "unplaced" ? Loc.T("contract:r2b.filterUnplaced") : Loc.T("contract:boq.filter." + k), _chips.Contains(k), on => { if (on) _chips.Add(k); else _chips.Remove(k); Chips(); Refresh(); }).Element);
			// The states the list puts on its rows, said once for the whole page (UX-7.6):
			// meanings, not the filters beside them.
			var legend = new Button { Content = Ui.Glyph("info", 18, "TalraraV5Ink2Brush"), Background = V5Dialogs.Clear, BorderThickness = new Thickness(0), Padding = new Thickness(6) };
			legend.Flyout = new Flyout { Content = Ui.Stack(6, Ui.Text(Loc.T("contract:boq.legendTitle"), V5Style.S14, bold: true), Ui.Prose(Loc.T("contract:boq.legend"), V5Style.S13, "TalraraV5Ink2Brush", false)) };
			ToolTipService.SetToolTip(legend, Loc.T("contract:boq.legendTitle"));
			chipRow.Children.Add(legend);
			// The trash, still last in the row, off by default.
			if (Ctx.V6Client != null) chipRow.Children.Add(Crud.BinChip(false, on => Ctx.Navigate(new V5Route(Dest.Boq, P, Filter: "archived"))));
		}
		// Opening a row toggles the inspector and redraws.
		void Open(string code) { _open = _open == code ? null : code; Refresh(); }
		body.SizeChanged += (_, _) =>
		{
			// A resize redraws only when the layout tier changes; the reference test needs the
			// layout to hand back the same spec instance for the same tier.
			if (tier != null && !ReferenceEquals(BoqLayout.For(TableWidth(), actions), tier)) Redraw();
		};
		_search.TextChanged += (_, _) => Refresh();
		// The first render runs here, so an open code from the route shows its inspector at once.
		Chips(); Refresh();
		return Ui.Stack(28, header, inv, Ui.Stack(10, outcome.ToArray()),
			Ui.Stack(14, Ui.Stack(10, _search, chipRow), body));
	}
}
