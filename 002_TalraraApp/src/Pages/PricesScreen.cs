/*
 * Lists material prices for the project in a table, with stale prices marked as warning rows. Each
 * load sends only the stale-only flag and the project id; text and region go as null. The text
 * field is exposed to the base page through the `Filter` override. The supplier column goes
 * through the gate: users it hides suppliers from see a gated figure instead of the name.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;

namespace Talrara.App.Pages;

/// <summary>
/// الأسعار: جدول المادة والوحدة والسعر والمنطقة والمورّد والعمر والحالة
/// (السعر المتقادم صف تحذير)، والمورّد محجوب عن غير مديري التسعير
/// بعنوان الحجب (wireframes/procurement.html).
/// </summary>
public sealed class PricesScreen : TalraraPage
{
    /// <summary>
    /// The base page receives this field's inner box through `Filter`.
    /// </summary>
    private readonly TextField _filter = new()
    {
        Label = "تصفية",
        Placeholder = "مادة أو مورّد",
        Glyph = "filter",
    };
    /// <summary>
    /// The toggle is read at the start of every load.
    /// </summary>
    private readonly Toggle _staleOnly = new()
    {
        Label = "المتقادمة فقط",
    };

    /// <summary>يبني الشاشة.</summary>
    public PricesScreen() : base("prices") { }

    /// <inheritdoc/>
    protected override Control Filter => _filter.Box;

    /// <summary>يجلب الأسعار مصفّاة بالمتقادم.</summary>
    protected override async Task LoadAsync()
    {
        // `IsChecked == true` turns an unset (null) toggle into false, so only an explicit check
        // requests stale rows alone.
        ReadOutcome<IReadOnlyList<PriceRow>> result = await Client.PricesAsync(
            new PriceQuery(Text: null, StaleOnly: _staleOnly.IsChecked == true,
                Region: null, ProjectId: ProjectId)).ConfigureAwait(true);
        // This overload takes no lock or breach selectors, unlike the detail screens.
        Render(result, rows =>
        {
            // The status chip shows "stale" only when the cell holds boolean true, and "approved"
            // for anything else. The age cell pairs the day count with a muted "days" label.
            var table = new DataTable
            {
                Columns =
                [
                    new TableColumn("item", "المادة"),
                    new TableColumn("unit", "الوحدة", ColumnKind.Text, null,
                        null, false, false, 64),
                    new TableColumn("price", "السعر", ColumnKind.Token,
                        Render: v => Cash(DataTable.Dec(v["price"])), Numeric: true),
                    new TableColumn("region", "المنطقة"),
                    new TableColumn("supplier", "المورّد", ColumnKind.Token,
                        Render: v => Supplier(v["supplier"]?.ToString())),
                    new TableColumn("age", "العمر", ColumnKind.Token,
                        Render: v => Kit.Row(4,
                        new Num { Value = DataTable.Dec(v["age"]), Size = NumSize.Sm },
                        Kit.Text("يوماً", Tokens.Type.LabelSm,
                            "TalraraInkMutedBrush")), Numeric: true),
                    new TableColumn("stale", "الحالة", ColumnKind.Token,
                        Render: v => new StatusChip
                        {
                            Status = v["stale"] is true
                                ? "stale" : "approved",
                        }, Width: 120),
                ],
                Rows = rows.Select(r => new TableRow(
                    new Dictionary<string, object?>(StringComparer.Ordinal)
                    {
                        ["item"] = r.Item,
                        ["unit"] = r.UnitText,
                        ["price"] = r.Price,
                        ["region"] = r.Region,
                        ["supplier"] = r.Supplier,
                        ["age"] = r.AgeDays,
                        ["stale"] = r.Stale,
                    }, r.Stale ? "warn" : null, r.Id)).ToList(),
            };
            // Each row also carries a "warn" tag when stale, or null otherwise, plus the row's id.
            // For example, a stale row gets both the warn tag and the "stale" chip.
            table.Render();
            return Scroll(Kit.Stack(20,
                Kit.Row(12,
                    _staleOnly, _filter, Kit.Spacer(),
                    TalraraButton.Of("تحديث الأسعار بنسبة", ButtonVariant.Filled,
                        "trend")),
                table));
        });
    }

    /// <summary>اسم المورّد أو منشأة محجوبة لغير مديري التسعير.</summary>
    private FrameworkElement Supplier(string? name)
    {
        // The gate is checked for every supplier cell. When it does not hide suppliers, the name
        // is shown as small prose, and a null name is passed through as is.
        if (!Gate.Hides("suppliers"))
        {
            return Kit.Prose(name, Tokens.Type.BodySm);
        }
        return Substitution();
    }

    /// <summary>
    /// A new `GatedFigure` is built for each hidden cell, showing who may see the value and the
    /// gate's title.
    /// </summary>
    private FrameworkElement Substitution()
    {
        var figure = new GatedFigure { Who = Gate.Who, Title = Gate.Title };
        figure.Render();
        return figure;
    }
}
