/*
 * Loads one IPC (payment certificate) for the project and renders it as a scrolling page. It first
 * reads the project's IPC list, then the detail for `Number`. The builder passed to `Render` turns
 * the detail into a header row, a line table, the three amount layers, the approval chain, the
 * signatures and an export bar. The history list is only read inside that builder. Each component
 * has its properties set in an initializer and then has `Render()` called before it is placed in
 * the layout.
 */
using System.Globalization;
using Microsoft.UI.Xaml;
using Talrara.App.Data;
using Talrara.Design;

namespace Talrara.App.Pages;

/// <summary>
/// فتح مستخلص: القفل والخرق أعلى والمقارنة والجدول وسلسلة الاعتماد
/// والتوقيع والتصدير (wireframes/engineer.html؛ يفتح من رسالة مستخلص
/// تحتاج توقيعك حسب دور الصلة).
/// </summary>
public sealed class IpcScreen : TalraraPage
{
    /// <summary>
    /// الرقم المعروض (من الاستقبال، لا بنية ساكنة).
    /// خلوّ الاستقبال هنا: يبقى الاستعلام بالرقم 5 مع حالة خلوّ نظيفة.
    /// </summary>
    public int Number { get; set; } = 5;

    /// <summary>يبني الشاشة.</summary>
    public IpcScreen() : base("ipc") { }

    /// <summary>يجلب المستخلص والتاريخ.</summary>
    protected override async Task LoadAsync()
    {
        // The history read is awaited on its own and never blocks the detail.
        // `ConfigureAwait(true)` resumes on the UI context, so the controls built afterwards are
        // created on the UI thread.
        ReadOutcome<IReadOnlyList<IpcSummary>> history = await Client
            .IpcsAsync(ProjectId).ConfigureAwait(true);
        ReadOutcome<IpcDetail> outcome = await Client
            .IpcAsync(ProjectId, Number).ConfigureAwait(true);
        Render(outcome, x => x.Lock, x => x.Breach, x =>
        {
            var history_control = new SegmentedControl();
            // If the history read did not succeed, the selector is still placed in the header,
            // just without options.
            if (history is ReadOutcome<IReadOnlyList<IpcSummary>>.Ok ok)
            {
                // Each summary becomes a (value, label, null) option. For example, IPC 3 gives
                // value "3" and label "مستخلص 3". The current `Number`, formatted the same
                // invariant way, is passed as the selected value.
                history_control.SetOptions(
                    ok.Value.Select(s => (s.No.ToString(CultureInfo.InvariantCulture),
                        "مستخلص " + s.No.ToString(CultureInfo.InvariantCulture),
                        (string?)null)),
                    Number.ToString(CultureInfo.InvariantCulture));
            }
            // The layers are always previous, current, cumulative, in that order, each with work,
            // retention, advance, tax and net. `Locked` depends only on whether the detail carries
            // a lock, not on what the lock contains.
            var lines = new IpcLines
            {
                Layers = [new IpcLines.Layer("السابق", x.Prev.Work,
                        x.Prev.Retention, x.Prev.Advance, x.Prev.Tax, x.Prev.Net),
                    new IpcLines.Layer("الحالي", x.Cur.Work,
                        x.Cur.Retention, x.Cur.Advance, x.Cur.Tax, x.Cur.Net),
                    new IpcLines.Layer("التراكمي", x.Cum.Work,
                        x.Cum.Retention, x.Cum.Advance, x.Cum.Tax, x.Cum.Net)],
                Locked = x.Lock is not null,
            };
            lines.Render();
            // Row dictionaries use ordinal keys that must match the column keys exactly. The code
            // column renders its value as a small `Num` token. The amount column converts its
            // value through `DataTable.Dec` before formatting it as cash.
            var table = new DataTable
            {
                Columns =
                [
                    new TableColumn("code", "الكود", ColumnKind.Token, null,
                        null, false, false, 72, v => new Num
                        {
                            Token = v["code"]?.ToString(),
                            Size = NumSize.Sm,
                        }),
                    new TableColumn("desc", "الوصف"),
                    new TableColumn("prev", "السابق", ColumnKind.Quantity, null,
                        3, true),
                    new TableColumn("cur", "الحالي", ColumnKind.Quantity, null,
                        3, true),
                    new TableColumn("cum", "التراكمي", ColumnKind.Quantity, null,
                        3, true, true),
                    new TableColumn("amount", "المبلغ", ColumnKind.Token,
                        Render: v => Cash(DataTable.Dec(v["amount"])),
                        Numeric: true, Derived: true),
                ],
                Rows = x.Lines.Select(l => new TableRow(
                    new Dictionary<string, object?>(StringComparer.Ordinal)
                    {
                        ["code"] = l.Code,
                        ["desc"] = l.Desc,
                        ["prev"] = l.PrevQty,
                        ["cur"] = l.CurQty,
                        ["cum"] = l.CumQty,
                        ["amount"] = l.Amount,
                    })).ToList(),
            };
            table.Render();
            // The chain steps keep the detail's order, one step per entry.
            var chain = new ApprovalChain
            {
                Steps = x.Chain.Select(s =>
                    new ChainStep(s.Role, s.Name, s.State, s.At)).ToList(),
            };
            chain.Render();
            // A slot with no name gets an empty string, so `SignatureSlot` always receives a
            // non-null name.
            var signatures = new SignatureBlock
            {
                Slots = x.Signatures.Select(s => new SignatureSlot(
                    s.Role, s.Name ?? string.Empty, s.Signed, s.Date)).ToList(),
            };
            signatures.Render();
            // The export formats are fixed here and do not depend on the detail.
            var export = new ExportBar { Formats = ["pdf", "xlsx", "whatsapp"] };
            export.Render();
            // The spacer pushes the status chip and the from/to dates to the far end of the header
            // row, away from the history selector.
            return Scroll(Kit.Stack(20,
                Kit.Row(12, history_control, Kit.Spacer(),
                    new StatusChip { Status = x.Status },
                    new DateStamp { Value = x.From, Size = NumSize.Xs },
                    Kit.Text("إلى", Tokens.Type.LabelSm,
                        "TalraraInkMutedBrush"),
                    new DateStamp { Value = x.To, Size = NumSize.Xs }),
                table,
                Kit.Text("الطبقات", Tokens.Type.Subheading,
                    "TalraraInkPrimaryBrush", true),
                lines, chain, signatures, export));
        });
    }
}
