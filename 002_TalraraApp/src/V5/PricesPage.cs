using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The price book: a searchable table of prices with their age, source and region, with
/// recording, copying, archiving and a bulk uplift. Each price is also offered to the palette.
/// </summary>
public sealed class PricesPage : V5Page
{
    public PricesPage(V5Context ctx) : base(ctx) { }

    public override Microsoft.UI.Xaml.Controls.Control? Filter => _search;

    private string Noun => C.T("pricing:prices.crud.noun");

    private System.Collections.Generic.IReadOnlyList<Microsoft.UI.Xaml.FrameworkElement> HeaderActions()
    {
        // One creation joins the page key; the uplift is an operation, not a record.
        OfferAdd(AddKinds.KeyOf(AddKind.Price), () => _ = NewAsync());
        return new[]
        {
            Crud.More([new CrudAction(
                C.T("pricing:prices.uplift"), () => _ = UpliftAsync())], Ctx),
            Crud.Add(Ctx, Noun, () => _ = NewAsync()),
        };
    }

    private V5Row WithEntry(V5Row row, PriceRow p)
    {
        var v6 = Ctx.V6Client;
        // Without a v6 client, a row has no menu and no delete action at all.
        if (v6 == null) return row;                      // offline — no menu
        // A row whose permissions are unknown falls back to Allowed.Unknown rather than null, so
        // a.Archive and a.Restore are always safe to read.
        Allowed a = p.Allowed ?? Allowed.Unknown;
        string name = C.T("pricing:prices.crud.archivedNoun", ("item", p.Item));

        // In the bin, restoring is the only thing a row offers.
        if (_bin)
            return row with
            {
                Menu = Crud.Menu(Ctx, new CrudAction(
                    Crud.W("archive.restore"),
                    () => Crud.RestoreAsync<PriceRow>(Ctx, name,
                        () => v6.RestorePriceAsync(p.Id)),
                    a.Restore)),
                MenuLabel = C.T("pricing:prices.crud.rowLabel", ("item", p.Item)),
            };
        // Open the record first, archive last.
        return row with
        {
            Menu = Crud.Menu(Ctx,
                new CrudAction(C.T("pricing:prices.crud.inspectorEdit"), () => _ = InspectAsync(p)),
                new CrudAction(C.T("pricing:prices.crud.history"), () => _ = InspectAsync(p)),
                CrudAction.Separator,
                new CrudAction(Crud.W("row.archive"), () => _ = ArchiveAsync(p), a.Archive, Danger: true)),
            OnDelete = a.Archive.Ok ? () => _ = ArchiveAsync(p) : null,
            MenuLabel = C.T("pricing:prices.crud.rowLabel", ("item", p.Item)),
        };
    }

    /// <summary>A local price awaiting delivery — the same shape as the published row,
    /// faded, with its state said plainly. A refusal wears the sync page's own
    /// <c>sync.states.failed</c>, since the two are one state.</summary>
    private V5Row QueuedRow(QueuedPrice p)
    {
        // A refused price uses the sync page's failed label; any other queued price shows as
        // waiting.
        Microsoft.UI.Xaml.FrameworkElement reason = p.Refused
            ? Ui.Chip(C.T("field:sync.states.failed"), V5Tone.Bad)
            : Ui.Chip(Crud.W("form.queuedChip"), V5Tone.Neutral, "clock");
        string name = C.T("pricing:prices.crud.rowLabel", ("item", p.Item));
        Microsoft.UI.Xaml.FrameworkElement Faded(Microsoft.UI.Xaml.FrameworkElement e)
        { e.Opacity = 0.62; return e; }
        return new V5Row(new[]
        {
            Ui.Row(8, Faded(Ui.Prose(p.Item, V5Style.Prose, grow: true)), reason),
            Faded(Ui.Text(p.Unit, V5Style.Small, "TalraraV5Ink2Brush")),
            Faded(Ui.Figure(p.Price, 0, V5Style.Numeral)),
            Faded(Ui.Day(p.At, V5Style.Body)),
            Faded(Ui.Text("—", V5Style.Body, "TalraraV5Ink3Brush")),
            Faded(Ui.Prose(p.Supplier ?? string.Empty, V5Style.Body, "TalraraV5Ink2Brush")),
            Faded(Ui.Text(C.T(p.Tier == "retail" ? "pricing:prices.retail" : "pricing:prices.wholesale"),
                V5Style.Small, "TalraraV5Ink2Brush")),
            Faded(Ui.Text(p.Region, V5Style.Small, "TalraraV5Ink2Brush")),
        }, () => Ctx.Navigate(new V5Route(Dest.Sync)),
              RowTone: p.Refused ? V5Tone.Bad : V5Tone.Neutral) { MenuLabel = name };
    }

    /// <summary>
    /// This is reached only from a menu built when V6Client was present; the null-forgiving
    /// operator depends on that.
    /// </summary>
    private System.Threading.Tasks.Task ArchiveAsync(PriceRow p) => Crud.ArchiveAsync(Ctx,
        C.T("pricing:prices.crud.archivedNoun", ("item", p.Item)),
        () => Ctx.V6Client!.ArchivePriceAsync(p.Id),
        () => Ctx.V6Client!.RestorePriceAsync(p.Id));

    /// <summary>The bin toggle — only a v6 client has one.</summary>
    private Microsoft.UI.Xaml.FrameworkElement? BinChip() =>
        Ctx.V6Client == null ? null : Crud.BinChip(_bin, on => { _bin = on; Ctx.Refresh(); });

    private Microsoft.UI.Xaml.Controls.TextBox _search = new();
    private string _source = "all";
    private bool _bin, _stale, _binRouted;

    protected override async System.Threading.Tasks.Task<Microsoft.UI.Xaml.FrameworkElement> BuildAsync()
    {
        // a reload must not empty the box the user is typing into
        _search = new Microsoft.UI.Xaml.Controls.TextBox { Text = _search.Text };
        // A route filter forces the bin on once, on the first build; only the bin note or
        // the bin chip clears it.
        if (Route.Filter == "archived" && !_binRouted) { _bin = true; _binRouted = true; } // the palette's exact-name commit
        // One outcome each way; without v6 the book reads the live feed.
        var book = Ctx.V6Client != null
            ? await Ctx.V6Client.PricesAsync(
                new PriceQuery(null, _stale, null, P), archived: _bin && Ctx.V6Client != null)
                .ConfigureAwait(true)
            : await Ctx.Client.PricesAsync(new PriceQuery(null, _stale, null, P))
                .ConfigureAwait(true);
        // A failed read becomes an empty list here, so every count and check below treats an error
        // the same as an empty book.
        var all = List(book);
        var attention = List(await Ctx.Client.AttentionAsync(P).ConfigureAwait(true));
        // The stale notice is picked out by its icon; when none is found, staleCount is null and
        // the health state is computed without it.
        var staleCount = attention.FirstOrDefault(a => a.Icon == "layers");
        foreach (var p in all)
            // A price is searchable by what it is and where it was charged; choosing it
            // opens the price.
            Ctx.Offer(new PaletteItem("price:" + p.Id, PaletteGroup.Prices,
                p.Item, p.Region, Icon: "prices"), () => _ = InspectAsync(p));

        var head = Header(C.T("pricing:prices.title"), null,
            Ui.Text(C.T("pricing:prices.subtitle"), V5Style.Body, "TalraraV5Ink2Brush"),
            Ctx.V6Client == null
                ? new Microsoft.UI.Xaml.FrameworkElement[]
                {
                    Ui.Button(C.T("pricing:prices.newPrice"), V5ButtonKind.Secondary, "capture", () => _ = NewAsync()),
                    Ui.Button(C.T("pricing:prices.uplift"), V5ButtonKind.Primary, "chart", () => _ = UpliftAsync()),
                }
                : HeaderActions(), Crumbs((C.T("pricing:prices.title"), null)));

        // The book's state, in one component — so the banner and the empty copy below
        // cannot disagree.
        var health = PriceBookHealth.Of(all, staleCount != null, _stale, _bin);

        // The empty book's ways forward.
        var empty = new System.Collections.Generic.List<Microsoft.UI.Xaml.FrameworkElement>();
        if (Ctx.V6Client != null)
            empty.Add(Ui.Button(C.T("pricing:prices.crud.emptyStart"),
                V5ButtonKind.Primary, "capture", () => _ = NewAsync()));
        // Platform prices exist but are not shown: offer them.
        if (all.Any(p => p.Origin == "platform") && _source != "platform")
            empty.Add(Ui.Button(C.T("pricing:prices.crud.emptyPlatform"),
                V5ButtonKind.Secondary, "prices", () => { _source = "platform"; Ctx.Refresh(); }));
        // The Stale arm dereferences staleCount, which relies on PriceBookHealth only returning
        // Stale when a stale notice was found. The empty-book banner appears only while the
        // unfiltered list still holds rows; otherwise the table's own empty state speaks instead.
        Microsoft.UI.Xaml.FrameworkElement? banner = health switch
        {
            PriceBookHealth.State.Stale => V5Parts.Banner(V5Tone.Warn, staleCount!.Text,
                StaleMeta.Of(staleCount), null,
                _stale ? null : new[] { Ui.Button(C.T("pricing:prices.showStale"),
                    V5ButtonKind.Secondary, "clock", () => { _stale = true; Ctx.Refresh(); }) }, "clock"),
            PriceBookHealth.State.Fresh => V5Parts.Banner(V5Tone.Good,
                C.T("pricing:prices.healthFresh"), C.T("pricing:prices.healthFreshNote")),
            PriceBookHealth.State.EmptyBook when all.Count > 0
                => V5Parts.Banner(V5Tone.Neutral, C.T("pricing:prices.emptyTitle"),
                C.T("pricing:prices.emptyText"), null, empty, "prices"),
            _ => null,
        };

        // A queued price is one the operator just recorded and the machine has not yet
        // delivered — without it the page reads as though recording one did nothing.
        // They fade rather than vanish.
        var book0 = Ctx.Client as LiveDataClient;
        // Queued prices come only from the live client's local operations, so with any other
        // client, or in the bin, none are shown.
        var queued = _bin || book0 == null
            ? System.Array.Empty<QueuedPrice>()
            : QueuedPrice.Of(book0.LocalOperations());

        _search.MaxWidth = 340;
        _search.PlaceholderText = C.T("pricing:prices.search");
        var tableHost = new Microsoft.UI.Xaml.Controls.Grid();
        // Reset clears the search, source and stale filters but leaves the bin as it is.
        void Reset()
        {
            _search.Text = string.Empty;
            _source = "all";
            _stale = false;
            Ctx.Refresh();
        }
        void Redraw()
        {
            string q = PaletteSearch.Normalize(_search.Text);
            Microsoft.UI.Xaml.FrameworkElement Empty(PriceListEmpty.Kind kind) => kind switch
            {
                PriceListEmpty.Kind.Bin => V5Parts.Empty(
                    C.T("pricing:prices.crud.archivedEmptyTitle"),
                    C.T("pricing:prices.crud.archivedEmptyText"), null, null, "undo"),
                PriceListEmpty.Kind.NoStale => V5Parts.Empty(
                    C.T("shell:r6.field.prices.noStaleTitle"), C.T("shell:r6.field.prices.noStaleText"),
                    C.T("shell:r6.field.prices.showAll"),
                    Reset, "clock"),
                PriceListEmpty.Kind.NoMatch => V5Parts.Empty(
                    C.T("contract:projects.noMatchTitle"), null, C.T("contract:common.clearFilters"),
                    Reset, "search"),
                _ => V5Parts.Empty(C.T("pricing:prices.emptyTitle"), C.T("pricing:prices.emptyText"),
                    Ctx.V6Client == null ? null : C.T("pricing:prices.crud.emptyStart"),
                    Ctx.V6Client == null ? null : (System.Action?)AddAction, "info"),
            };
            // Every word of the query must appear in the normalised text. An empty query splits
            // into no words, and All over nothing is true, so every row is kept.
            bool Keep(string text) => q.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .All(w => PaletteSearch.Normalize(text).Contains(w, System.StringComparison.Ordinal));
            // A missing supplier concatenates as an empty string, so it neither matches nor
            // throws.
            var shown = all.Where(p =>
                (_source == "all" || p.Origin == _source)
                && Keep(p.Item + " " + p.Supplier + " " + p.Region)).ToList();
            // Queued prices are the operator's own and never stale; a platform or stale
            // view leaves them out.
            var shownQueued = _source == "platform" || _stale
                ? new System.Collections.Generic.List<QueuedPrice>()
                : queued.Where(p => Keep(p.Item + " " + p.Supplier + " " + p.Region)).ToList();
            // The table is rebuilt whole on each keystroke; only the search box keeps its state,
            // since it sits outside the host.
            tableHost.Children.Clear();
            // The kind of empty state depends on whether the bin, the stale toggle, a query or a
            // source filter caused it, so the user is offered the right way back.
            tableHost.Children.Add(shown.Count == 0 && shownQueued.Count == 0
                ? Empty(PriceListEmpty.Of(_bin, _stale, q.Length > 0 || _source != "all", all.Count))
                : V5Parts.Table(new[]
                {
                    new V5Column(C.T("pricing:prices.cols.item"), 0, false, 2),
                    new V5Column(C.T("pricing:prices.cols.unit"), 64),
                    new V5Column(C.T("pricing:prices.cols.price") + " د.ع", 130, end: true),
                    new V5Column(C.T("pricing:prices.cols.effectiveOn"), 112),
                    new V5Column(C.T("pricing:prices.cols.age"), 150, end: true),
                    new V5Column(C.T("pricing:prices.cols.supplier"), 0, false, 1.3),
                    new V5Column(C.T("pricing:prices.cols.tier"), 80),
                    new V5Column(C.T("pricing:prices.cols.region"), 90),
                }, [.. shownQueued.Select(QueuedRow), .. shown.Select(p => {
                    // The row itself; WithEntry adds its menu.
                    var row = new V5Row(new Microsoft.UI.Xaml.FrameworkElement[]
                    {
                        Ui.Row(8, Ui.Prose(p.Item, V5Style.Prose, grow: true),
                            p.Origin == "platform"
                                ? Ui.Chip(C.T("pricing:prices.platformShort"), V5Tone.Poly) : null),
                        Ui.Text(p.UnitText, V5Style.Small, "TalraraV5Ink2Brush"),
                        Ui.Figure(p.Price, 0, V5Style.Numeral),
                        Ui.Day(p.EffectiveOn, V5Style.Body),
                        Ui.Row(6,
                            p.Stale ? Ui.Chip(C.T("shell:kit.status.stale"),
                                V5Tone.Warn, "clock") : null,
                            PluralText.Of("days", p.AgeDays, V5Style.Body,
                                p.Stale ? "TalraraV5WarnBrush" : "TalraraV5Ink2Brush",
                                p.Stale ? "TalraraV5WarnBrush" : "TalraraV5InkBrush")),
                        Ui.Prose(p.Supplier, V5Style.Body, "TalraraV5Ink2Brush"),
                        Ui.Text(C.T("pricing:prices." + p.Tier),
                            V5Style.Small, "TalraraV5Ink2Brush"),
                        Ui.Text(p.Region, V5Style.Small, "TalraraV5Ink2Brush"),
                    }, () => _ = InspectAsync(p), p.Stale ? V5Tone.Warn : null);
                    return WithEntry(row, p);
                })], label: C.T("pricing:prices.tableLabel")));
        }

        // Source as a segmented choice; stale as a toggle.
        var source = V5Overlays.Segmented(C.T("pricing:prices.source"),
            [("mine", C.T("pricing:prices.mine")), ("platform", C.T("pricing:prices.platform")),
            ("all", C.T("pricing:prices.all"))], _source,
            v => { _source = v; Ctx.Refresh(); }); source.Width = 360;
        var stale = new ToggleButton(C.T("pricing:prices.staleOnly"), _stale,
            v => { _stale = v; Ctx.Refresh(); }).Element; stale.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Bottom;
        // Typing only redraws the table from rows already loaded; the source and stale controls go
        // back to the server through a refresh.
        _search.TextChanged += (_, _) => Redraw();
        Redraw();

        return Ui.Stack(28, head, _bin
            ? Crud.BinNote(C.T("pricing:prices.crud.archivedNote"), () => { _bin = false; Ctx.Refresh(); })
            : banner,
            Ui.Stack(14, Ui.Row(16, _search, source, stale, BinChip()), tableHost,
                Ui.Text(C.T("pricing:prices.platformNote"), V5Style.Caption, "TalraraV5Ink3Brush")));
    }

    private async System.Threading.Tasks.Task InspectAsync(PriceRow p)
    {
        // Volume lives on the price; the movement behind it is its own fact. A failed read
        // shows as an empty history — the row above still says what was charged.
        var movesOutcome = await Ctx.V5Client.PriceHistoryAsync(p.Id).ConfigureAwait(true);
        // A failed history read becomes an empty list and shows the empty-history text, so the
        // dialog still opens.
        var moves = List(movesOutcome);
        var body = Ui.Stack(14,
            Ui.Row(8, Ui.Money(p.Price, V5Style.Figure), Ui.Text($"/ {p.UnitText}", V5Style.Body, "TalraraV5Ink2Brush"),
                p.Stale ? Ui.Chip(C.T("pricing:prices.inspector.stale"), V5Tone.Warn, "clock")
                        : Ui.Chip(C.T("pricing:prices.inspector.fresh"), V5Tone.Good, "check")),
            Meta(C.T("pricing:prices.inspector.effective"), p.EffectiveOn,
                p.Supplier, C.T("pricing:prices." + p.Tier), p.Region),
            Ui.Text(C.T("pricing:prices.tierNote"), V5Style.Caption, "TalraraV5Ink2Brush"),
            V5Parts.Section(C.T("pricing:prices.history.title"), moves.Count == 0
                ? Ui.Text(C.T("pricing:prices.history.empty"), V5Style.Body, "TalraraV5Ink2Brush")
                : Ui.Stack(6, moves.Select(h => (Microsoft.UI.Xaml.UIElement)Ui.Row(8,
                    Ui.Text(C.T("pricing:prices.history." + h.Change), V5Style.Prose, grow: true),
                    Ui.Day(h.At, V5Style.Caption),
                    Ui.Money(h.Price, V5Style.Numeral),
                    Ui.Text(C.T("pricing:prices.history.by") + " " + h.By, V5Style.Caption, "TalraraV5Ink2Brush"))).ToArray())));

        // Only a price that is not the operator's own may be copied; the copy becomes theirs.
        var d = V5Dialogs.Make(Ctx, p.Item, body);
        d.CloseButtonText = C.T("pricing:common.close");
        // Copy is offered only for prices that are not the operator's own, and only while online.
        if (p.Origin != "mine")
        {
            d.PrimaryButtonText = C.T("pricing:prices.copy");
            d.IsPrimaryButtonEnabled = Ctx.Online;
        }
        if (await d.ShowAsync() == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
        {
            // A copy is a real price now — given its own record, so the inspector's
            // history names this operator as who made it.
            var op = await Ctx.V5Client.CopyPriceAsync(p.Id).ConfigureAwait(true);
            // A failed copy still switches the view to the operator's own prices after the error
            // toast.
            Ctx.Toast(op is WriteOutcome<PriceRow>.Ok ? C.T("pricing:prices.copied") : V5Context.WriteFailure(op),
                      op is WriteOutcome<PriceRow>.Ok ? V5Tone.Good : V5Tone.Bad, null, null);
            // The view moves to "mine" so a successful copy is visible at once.
            _source = "mine";
            Ctx.Refresh();
        }
    }

    /// <summary>Record a price; the unit comes from a fixed list rather than a free string.
    /// A cancelled dialog writes nothing.</summary>
    private async System.Threading.Tasks.Task NewAsync()
    {
        var item = new Microsoft.UI.Xaml.Controls.TextBox
        { Header = C.T("pricing:prices.newPriceDialog.item"), PlaceholderText = C.T("shell:entry.auto.named") };
        var unit = new Microsoft.UI.Xaml.Controls.ComboBox
        { Header = C.T("pricing:prices.newPriceDialog.unit"), MinWidth = 120 };
        // These are the only units a new price can carry; the first is selected, so a unit is
        // never missing.
        foreach (var u in new[] { "م³", "م²", "م.ط", "كغم", "طن", "عدد", "يوم", "ساعة", "لتر" })
            unit.Items.Add(u);
        unit.SelectedIndex = 0;
        var price = Crud.Number(C.T("pricing:prices.newPriceDialog.price"), null);
        var region = new Microsoft.UI.Xaml.Controls.TextBox
        { Header = C.T("pricing:prices.newPriceDialog.region"), Text = "النجف" };
        var supplier = new Microsoft.UI.Xaml.Controls.TextBox
        { Header = C.T("pricing:prices.newPriceDialog.supplier") };
        var effective = Crud.Date(C.T("shell:r6.field.prices.effectiveOn"), Ctx.Today, Ctx.Today);
        effective.Description = C.T("shell:r6.field.prices.effectiveHint");
        var d = V5Dialogs.Make(Ctx, C.T("pricing:prices.newPriceDialog.title"), Ui.Stack(12,
            Ui.Text(C.T("pricing:prices.newPriceDialog.body"), V5Style.Body, "TalraraV5Ink2Brush"),
            item,
            Ui.Columns(12, [1, 1], unit, price),
            Ui.Columns(12, [1, 1], region, supplier),
            effective));
        d.PrimaryButtonText = C.T("pricing:prices.newPriceDialog.save");
        d.CloseButtonText = C.T("pricing:prices.newPriceDialog.cancel");
        d.DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary;
        // Save waits for a positive price.
        void Check() => d.IsPrimaryButtonEnabled = Crud.Dec(price) is > 0m;
        price.TextChanged += (_, _) => Check();
        Check();
        if (await d.ShowAsync() != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary) return;
        var v5 = Ctx.V5Client;
        // A blank where an input is optional becomes a visible default, not a silent
        // substitution nobody chose.
        var itemName = EntryDefaults.Or(item.Text, "مادة بلا اسم");
        var unitText = (string)unit.SelectedItem;
        // Rounded to whole units, halves away from zero: 1250.5 becomes 1251.
        var priceValue = decimal.Round(Crud.Dec(price).GetValueOrDefault(), 0, System.MidpointRounding.AwayFromZero);
        // A blank or whitespace-only supplier is sent as null, not as an empty string.
        var supplierText = supplier.Text.Trim().Length == 0 ? null : supplier.Text.Trim();
        // Every price recorded here is wholesale; the dialog offers no tier.
        const string tier = "wholesale";
        // The region is trimmed but not checked, so a cleared box sends an empty region.
        var regionText = region.Text.Trim();
        var op = await v5.CreatePriceAsync(new PriceDraft(
            itemName, unitText, priceValue, supplierText, tier, regionText,
            Talrara.Calc.SiteClock.NotAfterToday(effective.Date ?? Ctx.Today, Ctx.Now))).ConfigureAwait(true);
        Crud.Saved(Ctx, op, C.T("pricing:prices.newPriceDialog.done"));
    }

    /// <summary>Raise every price by one percentage, after an eight-second window in which
    /// the operator can undo it.</summary>
    private async System.Threading.Tasks.Task UpliftAsync()
    {
        var field = V5Dialogs.Number(C.T("pricing:prices.upliftDialog.field"), 5, 1);
        field.Description = C.T("pricing:prices.upliftDialog.hint");
        var d = V5Dialogs.Make(Ctx, C.T("pricing:prices.upliftDialog.title"), Ui.Stack(12,
            Ui.Prose(C.T("pricing:prices.upliftDialog.body"), V5Style.Body, "TalraraV5Ink2Brush"), field));
        d.PrimaryButtonText = C.T("pricing:prices.upliftDialog.apply");
        d.CloseButtonText = C.T("pricing:prices.upliftDialog.cancel");
        d.DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary;
        if (await d.ShowAsync() != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary) return;
        // The dialog's result is checked again here because a cleared or out-of-range field can
        // still reach this point; anything outside 0.1 to 100 percent, or NaN, writes nothing and
        // says nothing.
        if (double.IsNaN(field.Value) || field.Value < 0.1 || field.Value > 100) return;

        var change = field.Value;
        var undone = false;
        Ctx.Toast(C.T("pricing:prices.upliftToast") + " — " + C.T("pricing:prices.upliftToastText"),
                  V5Tone.Neutral, C.T("pricing:prices.upliftUndo"), () => { undone = true;
                      Ctx.Toast(C.T("pricing:prices.upliftUndone"), V5Tone.Good, null, null); });
        // The eight-second wait is the undo window. The Undo action on the toast only sets a flag,
        // so the uplift is never sent until the window has closed and the flag is read below.
        await System.Threading.Tasks.Task.Delay(System.TimeSpan.FromSeconds(8)).ConfigureAwait(true);
        // Once the window passes, the request goes out and cannot be withdrawn from this page.
        if (undone) return; // undone within the window

        // The percentage crosses from double to decimal here, so a field value of 5 sends 5m; the
        // uplift applies to the whole book for this project, not to the rows currently shown.
        var op = await Ctx.Client.UpliftPricesAsync(P, (decimal)change).ConfigureAwait(true);
        // The server's own error text, when it gives one.
        Ctx.Toast(op is WriteOutcome<System.Collections.Generic.IReadOnlyList<PriceRow>>.Ok
                      ? C.T("pricing:prices.upliftDone")
                      : (op as WriteOutcome<System.Collections.Generic.IReadOnlyList<PriceRow>>.Error)?.Value?.Message
                        ?? C.T("pricing:prices.upliftFailed"),
            op is WriteOutcome<System.Collections.Generic.IReadOnlyList<PriceRow>>.Ok
                ? V5Tone.Good : V5Tone.Bad, null, null);
    }
}
