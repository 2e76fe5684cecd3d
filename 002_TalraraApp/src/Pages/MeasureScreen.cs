using Microsoft.UI.Xaml;
using Talrara.App.Data;
using Talrara.Design;

namespace Talrara.App.Pages;

/// <summary>
/// The measurement book: the measuring sheets on one BOQ item, each line as it was taken on site
/// (count × length × width × height), with the sheet's total, the item's effective quantity and the
/// cumulative executed quantity. The first sheet's lock and breach reach the frame.
/// </summary>
public sealed class MeasureScreen : TalraraPage
{
    /// <summary>The item the book opens on: the concrete line the other classic screens show.</summary>
    public const string ItemCode = "3.1";

    public MeasureScreen() : base("measure") { }

    protected override async Task LoadAsync()
    {
        var sheets = await Client.SheetsAsync(ProjectId, ItemCode).ConfigureAwait(true);
        Render(sheets, s => s.FirstOrDefault()?.Lock, s => s.FirstOrDefault()?.Breach, list =>
        {
            var body = Kit.Stack(20);
            foreach (var sheet in list)
            {
                var table = new DataTable
                {
                    Columns = new[]
                    {
                        new TableColumn("desc", "الموضع"),
                        new TableColumn("n", "العدد", ColumnKind.Number, null, 0, true),
                        new TableColumn("l", "الطول", ColumnKind.Quantity, "م", 2, true),
                        new TableColumn("w", "العرض", ColumnKind.Quantity, "م", 2, true),
                        new TableColumn("h", "الارتفاع", ColumnKind.Quantity, "م", 2, true),
                        new TableColumn("qty", "الكمية", ColumnKind.Quantity, sheet.Unit, 3, true, true),
                    },
                    // A deduction reads as one; a line not yet uploaded says so.
                    Rows = sheet.Lines.Select(l => new TableRow(new Dictionary<string, object?>
                    {
                        ["desc"] = l.Desc,
                        ["n"] = (decimal)l.N,
                        ["l"] = l.L,
                        ["w"] = l.W,
                        ["h"] = l.H,
                        ["qty"] = l.Deduction ? -l.Qty : l.Qty,
                    }, l.Pending ? "pending" : l.Deduction ? "deduction" : null, l.Id)).ToList(),
                };
                table.Render();
                body.Children.Add(Kit.Stack(12,
                    Kit.Text($"{sheet.Ref} · {sheet.ItemCode} {sheet.ItemDesc}", Tokens.Type.Subheading, "TalraraInkPrimaryBrush", true),
                    Kit.Text($"{sheet.MeasuredBy} · {sheet.MeasuredOn:yyyy-MM-dd}", Tokens.Type.LabelSm, "TalraraInkMutedBrush"),
                    Tiles(
                        new StatTile { Label = "مجموع الورقة", Figure = new Quantity { Value = sheet.Total, Decimals = 3, Unit = sheet.Unit, Strong = true, Size = NumSize.Lg } },
                        new StatTile { Label = "التراكمي", Figure = new Quantity { Value = sheet.Cumulative, Decimals = 3, Unit = sheet.Unit, Strong = true, Size = NumSize.Lg,
                            Tone = sheet.Cumulative > sheet.EffectiveQty ? Tone.Danger : Tone.Default } },
                        new StatTile { Label = "الكمية النافذة", Figure = new Quantity { Value = sheet.EffectiveQty, Decimals = 3, Unit = sheet.Unit, Size = NumSize.Lg } },
                        new StatTile { Label = "قيمة الورقة", Figure = Cash(sheet.Value, "د.ع", true, NumSize.Lg) }),
                    table));
            }
            return Scroll(body);
        });
    }
}
