/*
 * Three pages for unit rate, make-versus-buy and the journal with daily report. Each passes its
 * page key to the base class and overrides LoadAsync. That method awaits Client reads for
 * ProjectId, then hands one outcome to Render with selectors for its Lock and Breach. It also
 * hands over a builder lambda that returns the page content. Every control here is filled through
 * its properties before its own Render() is called. Both rate reads use item code "3.1".
 */
#pragma warning disable CS1591 // internal
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Calc;
using Talrara.Design;
using static Talrara.Design.Kit;

namespace Talrara.App.Pages;

/// <summary>§6.1 — RC-01 سعر الوحدة.</summary>
public sealed class RateScreen : TalraraPage
{
    /// <summary>
    /// Its three option ids are the keys the switch below maps to panels, and "analyzed" is
    /// preselected to match the waterfall shown first.
    /// </summary>
    private readonly SegmentedControl _mode = new();
    private readonly RateWaterfall _waterfall = new();
    public RateScreen() : base("rate") =>
        _mode.SetOptions([("analyzed", "تحليل", "calculator"), ("lump", "مقطوع", "doc"), ("supplied", "توريد", "layers")], "analyzed");

    protected override async Task LoadAsync()
    {
        // The two reads run one after the other. ConfigureAwait(true) brings each continuation
        // back to the captured context, where the controls are built.
        var rate = await Client.RateAnalysisAsync(ProjectId, "3.1").ConfigureAwait(true);
        // This read is only used for supplier quotes, at a fixed volume of 120. If it is not Ok,
        // the quotes stack stays empty and the page still renders from the rate outcome.
        var mvb = await Client.MakeVsBuyAsync(ProjectId, "3.1", 120m).ConfigureAwait(true);
        // The page's lock, breach and content all come from the rate result. The make-vs-buy
        // outcome only feeds the quotes.
        Render(rate, x => x.Lock, x => x.Breach, x =>
        {
            _waterfall.Materials = [.. x.Materials.Select(Row)];
            _waterfall.Labour = [.. x.Labour.Select(Row)];
            _waterfall.Plant = [.. x.Plant.Select(Row)];
            // Waste, overhead and profit percentages are copied in that order into RatePercents.
            _waterfall.Percents = new RatePercents(x.Pct.WastePct, x.Pct.OverheadPct, x.Pct.ProfitPct);
            _waterfall.Unit = "م³";
            _waterfall.BidRate = x.UnitPrice;
            // The page's money gate is passed through so the waterfall itself decides what to
            // restrict.
            _waterfall.Restricted = Gate.Money;
            _waterfall.Render();

            // The lump card shows the same unit price as the waterfall, using the item code as its
            // description.
            var lump = new LumpRateCard { Rate = x.UnitPrice, ItemDesc = x.ItemCode, Unit = "م³" };
            lump.Render();

            var quotes = Stack(12);
            if (mvb is ReadOutcome<MakeVsBuy>.Ok q)
                foreach (var quote in q.Value.Quotes)
                {
                    var card = new SupplierQuote
                    {
                        Supplier = quote.Supplier, Rate = quote.Rate, Scope = quote.Scope,
                        ValidUntil = quote.ValidUntil, Terms = quote.Terms,
                        MarkupPct = quote.MarkupPct, Expired = quote.Expired, Unit = "م³",
                    };
                    card.Render();
                    quotes.Children.Add(card);
                }

            // The panel starts on the waterfall. Any id other than "lump" or "supplied", including
            // "analyzed", falls back to it.
            var panel = new ContentPresenter { Content = _waterfall };
            _mode.SelectionChanged += (_, id) => panel.Content = id switch
            {
                "lump" => lump, "supplied" => quotes, _ => _waterfall,
            };
            return Scroll(Stack(20,
                Kit.Row(12,
                    Text("نمط التسعير:", type: Tokens.Type.Label, brushKey: "TalraraInkSecondaryBrush"),
                    _mode, Spacer(),
                    new StatusChip { Status = x.Lock is null ? "draft" : "locked" },
                    TalraraButton.Of("داخلي مقابل خارجي", ButtonVariant.Secondary, "trend")),
                panel));
        });
    }

    /// <summary>
    /// This maps a build-up line to a waterfall row in the order quantity, rate, name, unit.
    /// </summary>
    private static RateRow Row(BuildupLine l) => new(l.Qty, l.Rate, l.Name, l.Unit);
}

/// <summary>§6.1 — RC-02 ما نصنّع وما نشتري.</summary>
public sealed class MakeBuyScreen : TalraraPage
{
    /// <summary>
    /// Volume is read when LoadAsync runs, so it must be set before loading. It defaults to 120
    /// cubic metres.
    /// </summary>
    public decimal Volume { get; set; } = 120m;
    public MakeBuyScreen() : base("makebuy") { }

    protected override async Task LoadAsync()
    {
        var result = await Client.MakeVsBuyAsync(ProjectId, "3.1", Volume).ConfigureAwait(true);
        Render(result, x => x.Lock, x => x.Breach, x =>
        {
            // Component rows have a null external cell because only the internal side is broken
            // down. Only the total row compares both columns.
            var table = new ComparisonTable
            {
                RowHeader = "الكلفة للمتر المكعّب",
                Columns = [("internal", "تصنيع داخلي"), ("external", "تجهيز خارجي")],
                Rows =
                [
                    new("الكلفة المباشرة", new Dictionary<string, decimal?>(StringComparer.Ordinal)
                        { ["internal"] = x.DirectPerUnit, ["external"] = null }),
                    new("الهدر", new Dictionary<string, decimal?>(StringComparer.Ordinal)
                        { ["internal"] = x.WastePerUnit, ["external"] = null }),
                    new("المناولة", new Dictionary<string, decimal?>(StringComparer.Ordinal)
                        { ["internal"] = x.HandlingPerUnit, ["external"] = null }),
                    new("إيجار المعدّة موزّعاً", new Dictionary<string, decimal?>(StringComparer.Ordinal)
                        { ["internal"] = x.RentalPerUnit, ["external"] = null }),
                    new("الإجمالي للمتر", new Dictionary<string, decimal?>(StringComparer.Ordinal)
                        { ["internal"] = x.InternalPerUnit, ["external"] = x.ExternalPerUnit },
                      Winner: x.InternalPerUnit <= x.ExternalPerUnit ? "internal" : "external",
                      Total: true),
                ],
                Verdict = x.SavingPerUnit > 0m ? "التجهيز الخارجي أرخص عند هذا الحجم." : "التصنيع الداخلي أرخص عند هذا الحجم.",
                BreakEven = x.BreakEvenVolume, BreakEvenUnit = "م³",
            };
            table.Render();

            // The comparison table is rendered first and then wrapped in a GateRegion for the
            // "internalcost" region. The page's Gate decides whether that region is shown.
            var restricted = new GateRegion { Region = "internalcost", Title = "الكلفة الداخلية", Gate = Gate, Body = table };
            restricted.Render();

            var quotes = Stack(12);
            // These quotes come from the same Ok value as the table, so no separate outcome check
            // is needed here.
            foreach (var q in x.Quotes)
            {
                var card = new SupplierQuote
                {
                    Supplier = q.Supplier, Rate = q.Rate, Scope = q.Scope,
                    ValidUntil = q.ValidUntil, Terms = q.Terms,
                    MarkupPct = q.MarkupPct, Expired = q.Expired, Unit = "م³",
                };
                card.Render();
                quotes.Children.Add(card);
            }

            return Scroll(Stack(20,
                Tiles(
                    new StatTile { Label = "الحجم", Figure = new Quantity { Value = x.Volume, Unit = "م³", Decimals = 0, Size = NumSize.XLarge, Strong = true } },
                    new StatTile { Label = "متغيّرة داخلياً", Figure = Cash(x.InternalVariablePerUnit, strong: true, size: NumSize.XLarge) },
                    new StatTile { Label = "سعر التجهيز", Figure = Cash(x.ExternalPerUnit, strong: true, size: NumSize.XLarge) },
                    new StatTile { Label = "الوفر للمتر", Figure = Cash(x.SavingPerUnit, strong: true, size: NumSize.XLarge),
                      Foot = $"نقطة تعادل الهدر {NumberFormat.FormatNumber(x.WasteTiePct, 1)}٪" }),
                restricted,
                Text("عروض المجهّزين", type: Tokens.Type.Subheading, brushKey: "TalraraInkPrimaryBrush", bold: true),
                quotes));
        });
    }
}

/// <summary>§6.2 — JS-01 السجل مع JS-02 التقرير: السجل على حقول الميدان، ولوحة تفصيل من النوافذ الواسعة.</summary>
public sealed class JournalScreen : TalraraPage
{
    /// <summary>
    /// The same field object is exposed through the Filter override and also placed in the left
    /// column.
    /// </summary>
    private readonly TextField _filter = new()
    {
        Label = "تصفية السجل", Placeholder = "نوع القيد أو نصّه", Glyph = "filter",
    };
    public JournalScreen() : base("journal") { }
    protected override Control? Filter => _filter.Box;

    protected override async Task LoadAsync()
    {
        // The journal is read first, but Render is driven by the report outcome. A failed journal
        // read yields an empty stream and does not block the page.
        var journal = await Client.JournalAsync(ProjectId).ConfigureAwait(true);
        // The report is requested for the current UTC instant.
        var report = await Client.ReportAsync(ProjectId, DateTimeOffset.UtcNow).ConfigureAwait(true);
        Render(report, x => x.Lock, x => x.Breach, x =>
        {
            var stream = new JournalStream
            {
                Entries = journal is ReadOutcome<IReadOnlyList<JournalEntryDto>>.Ok js
                    ? [.. js.Value.Select(j => new JournalEntry(j.Id, j.Kind, j.Label, j.At, j.By, j.Text, j.Qty, j.Unit, j.Money, j.CodeRef, j.Photos, j.Link, j.Pending))]
                    : [],
            };
            stream.Render();

            // Each report field becomes a label, value and required-flag tuple.
            var daily = new DailyReportFields { Fields = [.. x.Fields.Select(f => (f.Label, f.Value, f.Required))] };
            daily.Render();
            var blocks = new ReportBlockList { Blocks = [.. x.Blocks.Select(b => new ReportBlock(b.Id, b.Kind, b.Name, b.On, b.Live))] };
            blocks.Render();

            // The preview is given the same block list the block editor holds.
            var preview = new A4Preview { Title = "التقرير اليومي", Date = x.Day, Blocks = blocks.Blocks };
            preview.Render();
            var export = new ExportBar();
            export.Render();

            FrameworkElement left = Stack(16,
                Text("الحقول الإلزامية", type: Tokens.Type.Subheading, brushKey: "TalraraInkPrimaryBrush", bold: true),
                daily, _filter,
                Text("سجل المشروع", type: Tokens.Type.Subheading, brushKey: "TalraraInkPrimaryBrush", bold: true), stream);
            FrameworkElement right = Stack(16,
                Text("كتل التقرير", type: Tokens.Type.Subheading, brushKey: "TalraraInkPrimaryBrush", bold: true),
                blocks, TalraraButton.Of("إضافة كتلة", ButtonVariant.Ghost, "plus"),
                TalraraButton.Of("حفظ كـ «قالبي»", ButtonVariant.Ghost, "doc"), preview, export);

            // In field mode the two columns become tabs, starting on the journal. Picking "report"
            // shows the right column, and any other id returns to the left. Otherwise both columns
            // sit side by side in a DualPane.
            if (IsField)
            {
                var tabs = new Tabs();
                tabs.SetTabs([("journal", "السجل", null), ("report", "التقرير", null)], "journal");
                tabs.Panel = left;
                tabs.SelectionChanged += (_, id) => tabs.Panel = id == "report" ? right : left;
                return Scroll(tabs);
            }
            return Scroll(DualPane(left, right));
        });
    }
}
