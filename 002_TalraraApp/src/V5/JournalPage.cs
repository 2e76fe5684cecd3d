/*
 * Builds the site journal page: an optional daily-log section for one chosen day, then journal
 * entries grouped by calendar day, plus editors for the daily log, new entries, edits and
 * corrections. BuildAsync gets the daily section from DailyAsync and the entries from whichever
 * client Ctx exposes, then lays out a ledger of counts and the grouped rows. WithEntry adds a row
 * menu only when Ctx.V6Client is set. The fields _logDay and _bin carry the chosen log day and the
 * archive-view flag across Ctx.Refresh rebuilds, so handlers set them and then refresh instead of
 * redrawing controls themselves. OpenDailyAsync builds the daily-log form from four Rows<TRow>
 * collections whose readers turn the controls back into records, both for saving and for detecting
 * unsaved changes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Talrara.App.Data;
using Talrara.App.V5;
using Talrara.Design;
using Talrara.Design.V5;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Talrara.App.V5;

/// <summary>
/// سجل الموقع — اليوميات أيضًا. السجل لم يكن إلا قيودًا.
/// </summary>
public sealed class JournalPage : V5Page
{
    /// <summary>
    /// Null means the log follows today: LogDay then resolves to Ctx.Today on every rebuild. A
    /// value pins the section to the day picked with the navigation buttons.
    /// </summary>
    private DateTimeOffset? _logDay;
    /// <summary>
    /// True only while archived entries are shown. BuildAsync sets it from the route on each build,
    /// and WithEntry reads it to offer restore instead of edit, correct and archive.
    /// </summary>
    private bool _bin;
    private DateTimeOffset LogDay => _logDay ?? Ctx.Today;

    /// <summary>
    /// Text-key helpers for the two key namespaces the daily log uses; for example D("title") looks
    /// up "field:daily.title" and Daily("pours") looks up "shell:r4.daily.pours".
    /// </summary>
    private static string D(string key) => C.T("field:daily." + key);
    private static string Daily(string key) => C.T("shell:r4.daily." + key);

    /// <summary>اليومية على صفحة السجل — يوم واحد لكل موقع. غير المتاحة مع سيرفر قديم.</summary>
    private async Task<FrameworkElement?> DailyAsync()
    {
        // Clients that do not implement ISiteDataClient get no daily section; BuildAsync then
        // passes null in its place.
        if (Ctx.Client is not ISiteDataClient site) return null;
        var day = LogDay;
        // ConfigureAwait(true) keeps the continuation on the UI thread, which the XAML controls
        // created below require.
        var read = await site.DailyLogAsync(P, day).ConfigureAwait(true);
        // Any outcome other than Ok leaves log null. The raw outcome stays in read so that Empty,
        // Denied and Error can still be told apart further down.
        var log = (read as ReadOutcome<DailyLog>.Ok)?.Value;
        var state = DailyLogModel.State(log);
        // Both navigation handlers capture the day being shown, store the neighbouring day in
        // _logDay and rebuild the page. Two presses of previous across two rebuilds therefore step
        // back two days.
        var prevDay = Ui.Button(D("prevDay"), V5ButtonKind.Quiet, "caretStart", () => { _logDay = day.AddDays(-1); Ctx.Refresh(); });
        var nextDay = Ui.Button(D("nextDay"), V5ButtonKind.Quiet, "caretEnd", () => { _logDay = day.AddDays(1); Ctx.Refresh(); });
        // Next is disabled once the shown day reaches Ctx.Today, so the log can never be moved
        // into the future.
        nextDay.IsEnabled = day < Ctx.Today;
        var todayBtn = Ui.Button(D("toToday"), V5ButtonKind.Quiet, "today", () => { _logDay = null; Ctx.Refresh(); });
        // The jump-to-today button is hidden when today is already shown. Pressing it clears
        // _logDay so the section follows today again.
        todayBtn.Visibility = day == Ctx.Today ? Visibility.Collapsed : Visibility.Visible;
        // Only the "issued" and "draft" states get their own chip; any other value from
        // DailyLogModel.State shows the neutral "none" chip.
        var stateChip = state switch
        {
            "issued" => Ui.Chip(C.T("field:dailyEntry.issued"), V5Tone.Done, "lock"),
            "draft" => Ui.Chip(C.T("field:dailyEntry.draft"), V5Tone.Info),
            _ => Ui.Chip(C.T("field:dailyEntry.none"), V5Tone.Neutral),
        };

        var views = new List<UIElement>();
        if (log is not null)
        {
            // Summary line. Each part is null when its source is missing: weather maps to a
            // localized kind, an empty TempC gives no temperature token, and the preparer text
            // swaps its literal {name} placeholder for the name using an ordinal match.
            views.Add(Meta(log.Weather is null ? null : D("weatherKinds." + log.Weather),
                log.TempC is { Length: > 0 } t ? Ui.Row(2, Ui.Token(t, style: V5Style.Small), Ui.Text(D("degrees"), V5Style.Small)) : null,
                log.Wind, log.PreparedBy is { } pb ? D("preparedBy").Replace("{name}", pb, StringComparison.Ordinal) : null));
            // Headline figures: total headcount, then the number of equipment, delivery and pour
            // rows in the log.
            views.Add(Ui.Row(20,
                Slotted(C.T("field:dailyEntry.people"), "count", Ui.Figure(log.TotalHeadcount, 0, V5Style.FigureSmall, null, true), "TalraraV5Ink2Brush", V5Style.FigureSmall),
                Ui.Row(6, Ui.Text(D("equipment"), V5Style.FigureSmall), Ui.Figure(log.Equipment.Count, 0, V5Style.FigureSmall, null, true)),
                Ui.Row(6, Ui.Text(Daily("deliveries"), V5Style.FigureSmall), Ui.Figure(log.Deliveries.Count, 0, V5Style.FigureSmall, null, true)),
                Ui.Row(6, Ui.Text(Daily("pours"), V5Style.FigureSmall), Ui.Figure(log.Pours.Count, 0, V5Style.FigureSmall, null, true))));
            // One line per pour. Slump, cubes and cover each appear only when the pour carries a
            // value for them.
            foreach (var pour in log.Pours)
                views.Add(Meta(pour.Element, Ui.Token(pour.Grade),
                    Ui.Qty(pour.Volume, "م³"),
                    pour.SlumpMm is { } slump ? Ui.Row(4, Ui.Text(Daily("slump"), V5Style.Small), Ui.Figure(slump, 0, V5Style.Small)) : null,
                    pour.Cubes is { } cubes ? Ui.Row(4, Ui.Text(Daily("cubes"), V5Style.Small), Ui.Figure(cubes, 0, V5Style.Small)) : null,
                    pour.CoverMm is { } cover ? Ui.Row(4, Ui.Text(Daily("cover"), V5Style.Small), Ui.Qty(cover, C.T("pricing:mix.mm"), V5Style.Small, "TalraraV5Ink2Brush", false, false, 0)) : null));
            // One line per delivery, showing its material, quantity with unit, and supplier.
            foreach (var d in log.Deliveries)
                views.Add(Meta(d.Material, Ui.Qty(d.Qty, d.Unit), d.Supplier));
        }

        // With no log, editing is allowed only when the server answered Empty, so a Denied or
        // Error read keeps the button disabled. With a log, it must allow editing and must not be
        // issued. For example, an issued log with MayEdit true still gives false.
        var canEdit = log is null ? read is ReadOutcome<DailyLog>.Empty : log.MayEdit && !log.Issued;
        // The label reads fill when no log exists and open otherwise. Both open the same editor
        // for the shown day.
        var fill = Ui.Button(log is null ? C.T("field:dailyEntry.fill") : C.T("field:dailyEntry.open"), V5ButtonKind.Filled,
            "edit", () => OpenDailyAsync(site, day, log), false);
        fill.IsEnabled = canEdit;
        // The issue button exists only for an unissued log that the user may issue; in every other
        // case it is null and the row shows the fill button alone.
        var issue = log is { Issued: false, MayIssue: true }
            ? Ui.Button(D("issue"), V5ButtonKind.Tonal, "stamp", () => IssueDailyAsync(site, day), false) : null;

        // Denied and Error outcomes are rendered through StateOf inside the section. An issued log
        // adds an explanatory note above the rows.
        return V5Parts.Section(
            D("title"),
            Ui.Stack(12, Ui.Row(8, Ui.Day(day), stateChip, prevDay, nextDay, todayBtn),
                Ui.Text(D("desc"), V5Style.Small, "TalraraV5Ink2Brush", wrap: true),
                read is ReadOutcome<DailyLog>.Denied or ReadOutcome<DailyLog>.Error ? StateOf(read) : null,
                log is { Issued: true } ? Ui.Why(V5Tone.Neutral, D("issuedText")) : null,
                Ui.Stack(6, views.ToArray()),
                Ui.Row(10, fill, issue),
                Ui.Text(Daily("feedsReport"), V5Style.Small, "TalraraV5Ink3Brush", wrap: true)));
    }

    /// <summary>إصدار اليومية — قفل مرة واحدة؛ بعده لا تعديل.</summary>
    private async Task IssueDailyAsync(ISiteDataClient site, DateTimeOffset day)
    {
        // Confirmation dialog for issuing. Issuing locks the day, so the server call is made only
        // after an explicit confirm.
        var dialog = V5Dialogs.Make(Ctx, D("issueTitle"),
            Ui.Prose(D("issueText"), V5Style.Prose, "TalraraV5Ink2Brush"));
        dialog.PrimaryButtonText = D("issueConfirm");
        dialog.CloseButtonText = D("cancel");
        // No default button, so pressing Enter does not confirm the lock.
        dialog.DefaultButton = ContentDialogButton.None;
        // Cancel, close or dismissal returns here without contacting the server.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;
        var outcome = await site.IssueDailyLogAsync(P, day).ConfigureAwait(true);
        // Crud.Saved reports the write outcome to the user with the issued message.
        Crud.Saved(Ctx, outcome, D("issued"));
    }

    /// <summary>صبّة جديدة في يومية اليوم — يفتح المحرر بصف صبّ فارغ.</summary>
    private async Task OpenPourAsync(ISiteDataClient site)
    {
        // Always targets today, whatever day _logDay currently shows.
        var day = Ctx.Today;
        var read = await site.DailyLogAsync(P, day).ConfigureAwait(true);
        var log = (read as ReadOutcome<DailyLog>.Ok)?.Value;
        // Refuses when today's log is issued, when the server says it may not be edited, or when
        // the read was Denied or failed. An Empty read leaves log null and passes, which opens a
        // fresh draft.
        if (log is { Issued: true } || log is { MayEdit: false } || read is ReadOutcome<DailyLog>.Denied or ReadOutcome<DailyLog>.Error)
        {
            // The warning is chosen in order: issued first, then unreachable for an Error read;
            // every remaining case, including MayEdit false, reports denied.
            Ctx.Toast(log is { Issued: true } ? D("issuedText")
                : read is ReadOutcome<DailyLog>.Error ? C.T("shell:crud.outcome.unreachable")
                : C.T("shell:crud.outcome.denied"), V5Tone.Warn);
            return;
        }
        // Clearing _logDay makes the page follow today again, so after saving the section shows
        // the day that was edited.
        _logDay = null;
        // addPour appends one blank pour row after the existing rows.
        await OpenDailyAsync(site, day, log, addPour: true).ConfigureAwait(true);
    }

    /// <summary>قسم من أقسام اليومية: عنوان وصفوف وزر إضافة.</summary>
    internal static FrameworkElement Section(string title, FrameworkElement rows, string addLabel, Action add, FrameworkElement? extra = null)
        => Ui.Stack(10, Ui.Text(title, V5Style.Surface, "TalraraV5InkBrush", bold: true), rows,
            Ui.Row(8, Ui.Button(addLabel, V5ButtonKind.Tonal, on: add), extra));

    /// <summary>
    /// Opens the daily-log editor for one day. The form is seeded from DailyLogModel.DraftOf(log),
    /// checked with DailyLogModel.Problems on save, and sent with SaveDailyLogAsync; the save
    /// callback returns false to keep the panel open.
    /// </summary>
    private async Task OpenDailyAsync(ISiteDataClient site, DateTimeOffset day, DailyLog? log, bool addPour = false)
    {
        // If the vocabulary read fails, empty trade and equipment lists are used. The combo boxes
        // then offer no suggestions but still accept typed text.
        var vocabResult = await site.DailyLogVocabularyAsync().ConfigureAwait(true);
        var vocab = (vocabResult as ReadOutcome<DailyLogVocabulary>.Ok)?.Value
                    ?? new DailyLogVocabulary(Array.Empty<DailyTrade>(), Array.Empty<string>());
        var draft = DailyLogModel.DraftOf(log);

        // The weather choice starts with an empty-key "none" option. A null draft weather maps to
        // "" so that option is preselected.
        var weather = FieldErrors.Bind(Crud.Choice(D("weather"), [(string.Empty, C.T("home:common.none")),
            ..DailyLogModel.Weathers.Select(w => (w, D("weatherKinds." + w)))], draft.Weather ?? ""), "weather");
        var temp = FieldErrors.Bind(Crud.Text(D("temp") + " (" + D("degrees") + ")", draft.TempC), "tempC");
        var wind = FieldErrors.Bind(Crud.Text(D("wind"), draft.Wind, hint: D("windHint")), "wind");
        var notes = FieldErrors.Bind(Crud.Text(D("notes"), draft.Notes, multiline: true), "notes");
        // Collects validation messages that cannot be shown next to a specific field.
        var problems = new StackPanel { Spacing = 6 };

        // Each row factory gets the existing record (null for a blank row) and the row's index.
        // The index builds FieldErrors paths such as "manpower.0.headcount". The factory returns
        // the row's view and a reader that turns the controls back into a record, or null.
        var manpower = new Rows<DailyManpower>((m, i) =>
        {
            var trade = new ComboBox { Header = D("trade"), IsEditable = true, MinWidth = 180, PlaceholderText = D("tradePick") };
            foreach (var t in vocab.Trades)
                trade.Items.Add(new ComboBoxItem { Content = t.Label, Tag = t.Key });
            if (m is not null)
            {
                // A stored trade key found in the vocabulary selects that item. An unknown key
                // falls back to showing the stored label as typed text.
                var ix = vocab.Trades.ToList().FindIndex(t => t.Key == m.TradeKey);
                if (ix >= 0) trade.SelectedIndex = ix; else trade.Text = m.TradeLabel;
            }
            var count = FieldErrors.Bind(Small(D("headcount"), m?.Headcount.ToString(CultureInfo.InvariantCulture), number: true),
                $"manpower.{i}.headcount");
            FieldErrors.Bind(trade, $"manpower.{i}.tradeLabel");
            return (Ui.Columns(10, [2, 1], trade, count), () =>
            {
                // The label comes from the selected item's content, otherwise from the typed text.
                var label = (trade.SelectedItem as ComboBoxItem)?.Content as string ?? trade.Text ?? string.Empty;
                // The key comes from the selected item's Tag. A typed trade uses its trimmed label
                // as the key.
                var key = (trade.SelectedItem as ComboBoxItem)?.Tag as string ?? label.Trim();
                // A row with both label and count blank reads as null, and Values drops it.
                if (label.Trim().Length + count.Text.Trim().Length == 0) return null;
                // A count that DailyLogModel.Whole cannot parse becomes -1, so the row is kept
                // rather than dropped. Hours are carried over unchanged from the existing record.
                return new DailyManpower(key, label.Trim(), DailyLogModel.Whole(count.Text) ?? -1, m?.Hours);
            });
        });
        var equipment = new Rows<DailyEquipment>((q, i) =>
        {
            var name = new ComboBox { Header = D("eqName"), IsEditable = true, MinWidth = 160 };
            foreach (var e in vocab.Equipment)
                name.Items.Add(new ComboBoxItem { Content = e, Tag = e });
            // Shows the stored equipment name as editable text even when it is not in the
            // vocabulary.
            name.Text = q?.Name ?? string.Empty;
            FieldErrors.Bind(name, $"equipment.{i}.name");
            // A new equipment row starts with a count of "1".
            var count = Small(D("eqCount"), q?.Count.ToString(CultureInfo.InvariantCulture) ?? "1", number: true);
            // The state choice defaults to "working" for new rows, and the reader falls back to
            // "working" when no key is selected.
            var eqState = Crud.Choice(D("eqState"), [.. DailyLogModel.EquipmentStates.Select(s => (s, D("states." + s)))],
                q?.State ?? "working");
            eqState.MinWidth = 120;
            return (Ui.Columns(10, [2, 1, 1], name, count, eqState), () =>
            {
                // A blank name drops the equipment row whatever its count; hours and note come
                // from the existing record.
                var n = ((name.SelectedItem as ComboBoxItem)?.Content as string ?? name.Text ?? string.Empty).Trim();
                return n.Length == 0 ? null
                    : new DailyEquipment(n, DailyLogModel.Whole(count.Text) ?? -1, Crud.Key(eqState) ?? "working", q?.Hours, q?.Note);
            });
        });
        var deliveries = new Rows<DailyDelivery>((x, i) =>
        {
            // A delivery row is kept when either material or quantity has text. An unparseable
            // quantity becomes 0 through Crud.Dec(qty) ?? 0.
            var material = FieldErrors.Bind(Crud.Text(Daily("material"), x?.Material,
                hint: C.T("shell:entry.auto.optional")), $"deliveries.{i}.material");
            var qty = FieldErrors.Bind(Crud.Number(Daily("qty"), x?.Qty), $"deliveries.{i}.qty");
            var unit = FieldErrors.Bind(Crud.Text(Daily("unit"), x?.Unit), $"deliveries.{i}.unit");
            var supplier = FieldErrors.Bind(Crud.Text(Daily("supplier"), x?.Supplier), $"deliveries.{i}.supplier");
            return (Ui.Stack(8, Ui.Columns(10, [2, 1, 1], material, qty, unit), supplier),
                () => material.Text.Trim().Length + qty.Text.Trim().Length == 0 ? null
                    : DailyLogModel.Delivery(material.Text, Crud.Dec(qty) ?? 0, unit.Text, supplier.Text, x?.Note));
        });
        // A pour row is kept when element or volume has text. Each optional figure maps empty text
        // to null and unparseable text to -1; for example, slump "" gives null and slump "abc"
        // gives -1.
        var pours = new Rows<DailyPour>((x, i) =>
        {
            var element = FieldErrors.Bind(Crud.Text(Daily("element"), x?.Element, hint: Daily("elementHint")), $"pours.{i}.element");
            var grade = FieldErrors.Bind(Crud.Text(Daily("grade"), x?.Grade, hint: "C25"), $"pours.{i}.grade");
            var volume = FieldErrors.Bind(Crud.Number(Daily("volume"), x?.Volume), $"pours.{i}.volume");
            var slump = FieldErrors.Bind(Small(Daily("slump"), x?.SlumpMm?.ToString(CultureInfo.InvariantCulture), number: true), $"pours.{i}.slumpMm");
            var cubes = FieldErrors.Bind(Small(Daily("cubes"), x?.Cubes?.ToString(CultureInfo.InvariantCulture), number: true), $"pours.{i}.cubes");
            var cover = FieldErrors.Bind(Small(Daily("cover"), x?.CoverMm?.ToString(CultureInfo.InvariantCulture), number: true), $"pours.{i}.coverMm");
            return (Ui.Stack(8, Ui.Columns(10, [2, 1, 1], element, grade, volume),
                    Ui.Columns(10, [1, 1, 1], slump, cubes, cover)),
                () => element.Text.Trim().Length + volume.Text.Trim().Length == 0 ? null
                    : DailyLogModel.Pour(element.Text, grade.Text, Crud.Dec(volume) ?? 0,
                        slump.Text.Trim().Length == 0 ? null : DailyLogModel.Whole(slump.Text) ?? -1,
                        cubes.Text.Trim().Length == 0 ? null : DailyLogModel.Whole(cubes.Text) ?? -1,
                        cover.Text.Trim().Length == 0 ? null : DailyLogModel.Whole(cover.Text) ?? -1, x?.Note));
        });

        // Rows are filled from the draft before the baseline below is taken, so the baseline
        // describes the untouched form.
        foreach (var m in draft.Manpower) manpower.Add(m);
        foreach (var q in draft.Equipment) equipment.Add(q);
        foreach (var x in draft.Deliveries) deliveries.Add(x);
        foreach (var x in draft.Pours) pours.Add(x);
        // The blank pour row is added before startRows is counted, so leaving it untouched does
        // not mark the form dirty.
        if (addPour) pours.Add(null);
        // The dirty baseline is what Save builds from the untouched form (weather, temperature,
        // wind, notes and the rows' values), plus the row count, which also covers blank rows.
        string Built() => string.Join<object?>("\n", [Crud.Key(weather), temp.Text.Trim(), wind.Text.Trim(),
            notes.Text, .. manpower.Values, .. equipment.Values, .. deliveries.Values, .. pours.Values]);
        // Baseline text for the Dirty check. Blank rows read as null and vanish from Values, which
        // is why the row count below is tracked as well.
        var start = Built();
        // Adding or removing a blank row changes this count even though Built() stays the same.
        // For example, 2 manpower rows plus 1 blank pour row give 3.
        var startRows = manpower.Count + equipment.Count + deliveries.Count + pours.Count;

        // Copies manpower from the day before the edited day, not the day before today.
        var copy = Ui.Button(D("copyYesterday"), V5ButtonKind.Quiet, "copy");
        // Copied rows are appended after the current manpower rows; existing rows are left as they
        // are.
        copy.Click += async (_, _) =>
        {
            var yesterday = await site.DailyLogAsync(P, day.AddDays(-1)).ConfigureAwait(true);
            // Copies only when yesterday's read is Ok and its log has at least one manpower row;
            // every other case shows the no-yesterday toast.
            if (yesterday is ReadOutcome<DailyLog>.Ok { Value: { Manpower: { Count: > 0 } } from1 })
            {
                foreach (var m in from1.Manpower) manpower.Add(m);
                Ctx.Toast(D("copied"), V5Tone.Info);
            }
            else Ctx.Toast(D("noYesterday"), V5Tone.Neutral);
        };

        // The work items are not editable here. When present they appear only as a count and are
        // passed through unchanged on save.
        var body = Ui.Stack(18,
            Ui.Row(8, Ui.Text(D("day"), V5Style.FigureSmall, "TalraraV5Ink2Brush"), Ui.Day(day)),
            log is null ? Ui.Why(V5Tone.Info, D("newDay")) : null,
            Ui.Columns(10, [1, 1], weather, temp), wind,
            Section(D("manpower"), manpower.Host, D("addTrade"), () => manpower.Add(null), copy),
            Section(D("equipment"), equipment.Host, D("addEquipment"), () => equipment.Add(null)),
            Section(Daily("deliveries"), deliveries.Host, Daily("addDelivery"), () => deliveries.Add(null)),
            Section(Daily("pours"), pours.Host, Daily("addPour"), () => pours.Add(null)),
            draft.Work.Count > 0 ? Ui.Row(6, Ui.Text(D("work"), V5Style.FigureSmall, "TalraraV5Ink2Brush"),
                Ui.Figure(draft.Work.Count, 0, V5Style.FigureSmall)) : null,
            notes,
            Ui.Text(Daily("feedsReport"), V5Style.Small, "TalraraV5Ink3Brush", wrap: true),
            problems);

        // Save callback. Returning false keeps the panel open so the user can correct fields;
        // Dirty compares the current form with the baseline text and row count.
        OpenPanel(new EditPanel(D("title"), body, async () =>
        {
            // Clears messages from the previous attempt before validating again.
            problems.Children.Clear();
            // The draft keeps draft.Version. An empty weather key and empty temperature or wind
            // text become null, and notes are trimmed.
            var drafted = new DailyLogDraft(draft.Version, Crud.Key(weather) is { Length: > 0 } w ? w : null,
                temp.Text.Trim().Length == 0 ? null : temp.Text.Trim(),
                wind.Text.Trim().Length == 0 ? null : wind.Text.Trim(),
                manpower.Values, equipment.Values, draft.Work, notes.Text.Trim(), deliveries.Values, pours.Values);
            // Each problem is placed next to its field when FieldErrors.Place finds a control
            // bound under the same path; otherwise it goes into the problems panel.
            var problemList = DailyLogModel.Problems(drafted);
            if (problemList.Count > 0)
            {
                foreach (var (field, message) in problemList)
                    if (!FieldErrors.Place(body, field, message))
                        problems.Children.Add(Crud.Note(V5Tone.Danger, message));
                // A closing note is always added under the listed problems, and nothing is sent to
                // the server.
                problems.Children.Add(Crud.Note(V5Tone.Danger, C.T("shell:crud.form.fixFields")));
                return false;
            }
            // Sends the draft for the edited day.
            var outcome = await site.SaveDailyLogAsync(P, day, drafted).ConfigureAwait(true);
            // A Queued outcome gets its own message; Crud.Saved's result decides whether the panel
            // closes.
            return Crud.Saved(Ctx, outcome, outcome is WriteOutcome<DailyLog>.Queued ? D("queued") : D("saved"));
        }, Lead: D("desc"), SaveLabel: D("save"), Dirty: () => Built() != start
            || manpower.Count + equipment.Count + deliveries.Count + pours.Count != startRows));
    }

    /// <summary>حقل ضيق — رقمي أو نصي.</summary>
    private static TextBox Small(string header, string? value = null, bool number = false)
    {
        // Numeric boxes are created empty through Crud.Number, and the already formatted
        // invariant-culture string is then written into Text. A null value leaves the box empty.
        var box = number ? Crud.Number(header, null) : Crud.Text(header, value);
        if (number && value is not null) box.Text = value;
        box.MinWidth = 96;
        return box;
    }

    public JournalPage(V5Context ctx) : base(ctx) { }

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // The archive view needs both the "archived" route filter and a V6 client; without a V6
        // client the filter is ignored.
        _bin = Route.Filter == "archived" && Ctx.V6Client is not null;
        // The daily section is skipped in the archive view.
        var daily = _bin ? null : await DailyAsync().ConfigureAwait(true);
        // The V6 client is told whether to list archived entries. The other client's JournalAsync
        // takes only the project.
        var result = Ctx.V6Client is { } v6
            ? await v6.JournalAsync(P, _bin).ConfigureAwait(true)
            : await Ctx.Client.JournalAsync(P).ConfigureAwait(true);
        var entries = List(result);
        // Day grouping uses a fixed offset of three hours, so an entry at 22:30 UTC falls into the
        // following day's group.
        var baghdad = TimeSpan.FromHours(3);

        var title = C.T("field:journal.title");
        // With a V6 client the header offers the shared add button; otherwise it offers a direct
        // composer button. Both open ComposeAsync.
        IReadOnlyList<FrameworkElement> open = Ctx.V6Client is not null
            ? [AddButton()]
            : [
                Ui.Button(C.T("field:journal.composer.open"), V5ButtonKind.Filled, "edit",
                    () => ComposeAsync(), false)
            ];
        var head = Header(title, actions: open,
            crumbs: Crumbs((C.T("field:journal.title"), null)));

        // Null without a V6 client. In the archive view it shows the bin note and an active chip,
        // both leading back to the live list; otherwise an inactive chip opens the archived
        // filter.
        var deletedRow = Ctx.V6Client is null ? null : _bin
            ? Ui.Stack(12, Crud.BinNote(null, () => Ctx.Navigate(new V5Route(Dest.Journal, P))),
                Ui.Row(8, Crud.BinChip(true, _ => Ctx.Navigate(new V5Route(Dest.Journal, P)))))
            : Ui.Row(8, Crud.BinChip(false, _ => Ctx.Navigate(new V5Route(Dest.Journal, P, Filter: "archived"))));

        // With no entries the ledger is skipped. The archive view shows its own empty message,
        // while the live view lets StateOf show either the empty text or the read's failure state.
        if (entries.Count == 0)
            return Ui.Stack(28, head, deletedRow, daily,
                _bin ? V5Parts.Empty(C.T("field:journal.add.noArchived"), glyph: "undo") : StateOf(result,
                    C.T("field:journal.emptyTitle"), C.T("field:journal.emptyText")));
        // المؤشرات تُحسب من القيود نفسها.
        var lastDay = entries.Max(e => e.At.ToOffset(baghdad).Date);
        // Counts the entries on the latest day. That day is wrapped at offset zero only for
        // display by Ui.Day.
        var lastCount = entries.Count(e => e.At.ToOffset(baghdad).Date == lastDay);
        // Pending entries are counted across all days; any count above zero turns the figure to
        // the warning brush.
        var pendingCount = entries.Count(e => e.Pending);
        // The third ledger item carries no figure; it navigates to the report builder tab.
        var ledger = V5Parts.Ledger(
        [
            new LedgerItem(C.T("field:journal.lastDay"), Ui.Figure(lastCount, 0, V5Style.Display, null, true),
                Ui.Day(new DateTimeOffset(lastDay, TimeSpan.Zero), V5Style.Small, null), halt: true),
            new LedgerItem(C.T("field:journal.pendingCount"), Ui.Figure(pendingCount, 0, V5Style.Figure,
                pendingCount > 0 ? "TalraraV5WarnBrush" : "TalraraV5InkBrush", true)),
            new LedgerItem(C.T("field:journal.report"), Ui.Text(C.T("field:journal.reportOpen"), V5Style.Body,
                "TalraraV5ActionStrongBrush", bold: true, wrap: true),
                on: () => Ctx.Navigate(new V5Route(Dest.Reports, P, Tab: "builder")))
        ], C.T("field:journal.today"));

        var rows = new List<UIElement>();
        // Days are listed newest first. Each day starts with a header giving its date and entry
        // count, followed by its entries newest first.
        foreach (var day in entries.GroupBy(e => e.At.ToOffset(baghdad).Date).OrderByDescending(g => g.Key))
        {
            rows.Add(Ui.Row(8, Ui.Day(new DateTimeOffset(day.Key, TimeSpan.Zero), V5Style.FigureSmall), Ui.Text("·", V5Style.FigureSmall, "TalraraV5Ink3Brush"),
                Ui.Figure(day.Count(), 0, V5Style.FigureSmall, "TalraraV5Ink2Brush")));
            foreach (var e in day.OrderByDescending(x => x.At))
            {
                // Kinds not listed here, including ones outside Kinds, use the neutral tone.
                var tone = e.Kind switch
                {
                    "delay" or "variation" => V5Tone.Warn,
                    "instruction" => V5Tone.Info,
                    "inspection" => V5Tone.Done,
                    "measurement" => V5Tone.Route,
                    _ => V5Tone.Neutral
                };
                // Marks and the optional Meta parts are null when their data is absent.
                var views = new UIElement[]
                {
                    Marks(e), Ui.Prose(e.Text),
                    Meta(e.By, e.Qty is { } q ? Ui.Qty(q, e.Unit) : null, e.Money is { } m ? Ui.Money(m) : null,
                        e.CodeRef is { } r ? Ui.Row(4, Ui.Text(C.T("field:journal.codeRef"), V5Style.Small), Ui.Token(r)) : null,
                        e.Photos > 0 ? Slotted(C.T("field:journal.photos"), "count", Ui.Figure(e.Photos, style: V5Style.Small), "TalraraV5Ink2Brush", V5Style.Small) : null,
                        e.Pending ? Ui.Why(V5Tone.Info, C.T("field:journal.pending")) : null),
                };
                var stack = Ui.Stack(8, views);
                // Measurement entries get a link to the Measure destination for the same project.
                if (e.Kind == "measurement")
                {
                    var button = new HyperlinkButton { Content = Ui.Text(C.T("field:journal.openSheet"), V5Style.FigureSmall, "TalraraV5ActionStrongBrush", bold: true), Padding = new Thickness(0) };
                    button.Click += (_, _) => Ctx.Navigate(new V5Route(Dest.Measure, P));
                    stack.Children.Add(button);
                }
                // Two columns: 96 pixels for time and kind, and the rest for content. WithEntry
                // may add a third column for the menu.
                var row = new Grid { ColumnSpacing = 20, Padding = new Thickness(0, 12, 0, 12) };
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(96) });
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                // The time is formatted by SiteClock.Time and shown above the kind chip.
                row.Children.Add(Ui.Stack(6, Ui.Token(Talrara.Calc.SiteClock.Time(e.At), V5Style.Body, null, true),
                    Ui.Chip(C.T("field:journal.kinds." + e.Kind), tone)));
                Grid.SetColumn(stack, 1);
                row.Children.Add(stack);
                rows.Add(WithEntry(row, e));
                rows.Add(Ui.Hairline());
            }
        }
        // The ledger is hidden in the archive view; daily is already null there.
        return Ui.Stack(28, head,
            _bin ? null : ledger,
            daily,
            deletedRow,
            Ui.Stack(4, rows.ToArray()));
    }

    /// <summary>قائمة إجراءات القيد — زر في عمود ثالث وقائمة سياقية للسطر.</summary>
    private FrameworkElement WithEntry(Grid grid, JournalEntryDto entry)
    {
        // Without a V6 client, rows get no menu and are returned unchanged.
        if (Ctx.V6Client is null) return grid;
        // A missing Allowed value falls back to Allowed.Unknown for enabling the actions.
        var acts = entry.Allowed ?? Allowed.Unknown;
        var bin = _bin;
        // Archived rows offer only restore. Live rows offer edit, correct and a danger-styled
        // archive, each enabled by its own permission from acts.
        var menu = bin
            ? Crud.Menu(Ctx, [new CrudAction(Crud.W("archive.restore"), () =>
                Crud.RestoreAsync(Ctx, Noun, () => Ctx.V6Client!.RestoreJournalEntryAsync(entry.Id)), acts.Restore)])
            : Crud.Menu(Ctx,
            [
                new CrudAction(C.T("field:journal.add.edit"),
                    () => OpenEdit(entry), acts.Edit),
                new CrudAction(C.T("field:journal.add.correct"),
                    () => OpenCorrect(entry), acts.Correct.AsGate),
                CrudAction.Separator,
                new CrudAction(Crud.W("row.archive"),
                    () => ArchiveAsync(entry), acts.Archive, Danger: true)
            ]);

        // Adds the auto-width third column that holds the menu button.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var more = new Button
        {
            Content = Ui.Glyph("more", 18, "TalraraV5Ink2Brush"),
            Background = V5Dialogs.Clear,
            BorderThickness = new Thickness(0),
            Width = 36, Height = 36, Padding = new Thickness(0),
            VerticalAlignment = VerticalAlignment.Top,
            Flyout = menu
        };
        // The icon-only button gets an accessible name and a matching tooltip.
        AutomationProperties.SetName(more, Crud.W("row.menu"));
        ToolTipService.SetToolTip(more, Crud.W("row.menu"));
        Grid.SetColumn(more, 2);
        grid.Children.Add(more);
        // The same menu opens from the button and as the row's context flyout.
        grid.ContextFlyout = menu;
        return grid;
    }

    /// <summary>علامة التصحيح والتعديل — لا يُكتب قيد فوق قيد صامتًا.</summary>
    private static FrameworkElement? Marks(JournalEntryDto e)
        => e.Corrects is null && e.EditedAt is null ? null
            : Ui.Row(6,
                e.Corrects is null ? null : Ui.Chip(C.T("field:journal.add.corrects"), V5Tone.Info, "returnArrow"),
                e.EditedAt is null ? null : Ui.Chip(C.T("field:journal.add.edited"), V5Tone.Neutral, "edit"));

    /// <summary>
    /// Crud.ArchiveAsync receives both the archive call and the restore call for the same entry id.
    /// </summary>
    private Task ArchiveAsync(JournalEntryDto e) => Crud.ArchiveAsync(Ctx, Noun,
        () => Ctx.V6Client!.ArchiveJournalEntryAsync(e.Id),
        () => Ctx.V6Client!.RestoreJournalEntryAsync(e.Id));

    /// <summary>
    /// Kinds offered when creating or editing an entry. The first item, "daily", is the composer's
    /// default; the "measurement" and "variation" kinds that the rows can display are not offered
    /// here.
    /// </summary>
    private static readonly string[] Kinds =
        ["daily", "instruction", "meeting", "inspection", "delay", "material", "note"];

    /// <summary>
    /// Builds the kind choice from Kinds with localized labels and preselects the given key.
    /// </summary>
    private ComboBox KindBox(string selected) => Crud.Choice(C.T("field:journal.composer.kind"),
        [.. Kinds.Select(k => (k, C.T("field:journal.kinds." + k)))], selected);

    private void OpenEdit(JournalEntryDto entry)
    {
        // Preselects the entry's current kind.
        var kind = KindBox(entry.Kind);
        var text = Crud.Text(C.T("field:journal.composer.text"), entry.Text, multiline: true);
        var notes = new StackPanel { Spacing = 6 };
        OpenPanel(new EditPanel(C.T("field:journal.add.editTitle"),
            Ui.Stack(14, kind, text, notes), async () =>
        {
            notes.Children.Clear();
            // Text must pass InboxModel.ReasonOk, or a required-field note is shown and the panel
            // stays open.
            if (!InboxModel.ReasonOk(text.Text))
            { notes.Children.Add(Crud.Note(V5Tone.Danger, Crud.W("form.required"))); return false; }
            var key = Crud.Key(kind);
            // The patch carries only what changed. For example, if only the kind changes from note
            // to delay, the patch holds delay, its localized label and null text.
            var outcome = await Ctx.V6Client!.UpdateJournalEntryAsync(entry.Id, new JournalPatch(
                key != entry.Kind ? key : null,
                key != entry.Kind && key is not null ? C.T("field:journal.kinds." + key) : null,
                text.Text.Trim() != entry.Text ? text.Text.Trim() : null)).ConfigureAwait(true);
            return Crud.Saved(Ctx, outcome, C.T("field:journal.add.saved"));
        }, SaveLabel: C.T("field:journal.add.editSave"),
            Dirty: () => text.Text != entry.Text || Crud.Key(kind) != entry.Kind));
    }

    private void OpenCorrect(JournalEntryDto entry)
    {
        // A correction adds new text linked to the entry, and the original is shown read-only
        // above the input. The form counts as dirty once any text is typed.
        var text = Crud.Text(C.T("field:journal.composer.text"), hint: C.T("field:journal.composer.textHint"), multiline: true);
        var notes = new StackPanel { Spacing = 6 };
        var corrects = Ui.Box(Ui.Stack(4,
            Ui.Text(C.T("field:journal.add.corrects"), V5Style.FigureSmall, "TalraraV5Ink2Brush", bold: true),
            Ui.Prose(entry.Text, V5Style.Prose, "TalraraV5Ink2Brush"), Meta(entry.By, entry.At)),
            background: "TalraraV5SunkenBrush");
        OpenPanel(new EditPanel(C.T("field:journal.add.correctTitle"),
            Ui.Stack(14, corrects, text, notes), async () =>
        {
            notes.Children.Clear();
            if (!InboxModel.ReasonOk(text.Text))
            { notes.Children.Add(Crud.Note(V5Tone.Danger, Crud.W("form.required"))); return false; }
            // Sends only the trimmed correction text for the entry's id.
            var outcome = await Ctx.V6Client!.CorrectJournalEntryAsync(entry.Id,
                new JournalCorrection(text.Text.Trim())).ConfigureAwait(true);
            return Crud.Saved(Ctx, outcome, C.T("field:journal.add.correctSaved"));
        }, Lead: C.T("field:journal.add.correctDesc"), SaveLabel: C.T("field:journal.add.correctSave"),
            Dirty: () => text.Text.Length > 0));
    }


    /// <summary>
    /// Localized noun used by the shared add, archive and restore helpers.
    /// </summary>
    private string Noun => C.T("shell:crud.kinds.journal.label");

    /// <summary>زر إضافة قيد، ويعرض الإضافة للقيد والصورة والصوت.</summary>
    private Button AddButton()
    {
        // Journal, photo and voice add requests all open the same composer.
        OfferAdd(AddKinds.KeyOf(AddKind.Journal), () => ComposeAsync());
        OfferAdd(AddKinds.KeyOf(AddKind.Photo), () => ComposeAsync());
        OfferAdd(AddKinds.KeyOf(AddKind.Voice), () => ComposeAsync());
        return Crud.Add(Ctx, Noun, () => ComposeAsync());
    }

    /// <summary>
    /// Modal composer for a new entry. It can instead hand off to today's pour editor, in which
    /// case no journal entry is created.
    /// </summary>
    private async Task ComposeAsync()
    {
        var kind = new ComboBox { Header = C.T("field:journal.composer.kind"), MinWidth = 220 };
        foreach (var k in Kinds)
            kind.Items.Add(new ComboBoxItem { Content = C.T("field:journal.kinds." + k), Tag = k });
        // Selects the first kind, "daily", so a key is normally available on save.
        kind.SelectedIndex = 0;
        var text = new TextBox
        {
            Header = C.T("field:journal.composer.text"),
            PlaceholderText = C.T("field:journal.composer.textHint"),
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            MinHeight = 120
        };
        // The banner button is built before the dialog exists. It reaches the dialog through
        // holder, which is assigned right after creation, records the hand-off in toPour and hides
        // the dialog.
        bool toPour = false;
        ContentDialog? holder = null;
        var pourOffer = Ctx.Client is ISiteDataClient ? V5Parts.Banner(V5Tone.Info,
            C.T("shell:r6.field.journal.pourTitle"), C.T("shell:r6.field.journal.pourText"),
            actions: [Ui.Button(C.T("shell:r6.field.journal.pourAction"), V5ButtonKind.Filled, "capture",
                () => { toPour = true; holder?.Hide(); }, false)]) : null;
        // The pour banner is hidden until the inspection kind is selected, and hides again for any
        // other kind.
        if (pourOffer is not null)
        {
            pourOffer.Visibility = Visibility.Collapsed;
            kind.SelectionChanged += (_, _) => pourOffer.Visibility = (kind.SelectedItem as ComboBoxItem)?.Tag as string == "inspection"
                ? Visibility.Visible : Visibility.Collapsed;
        }
        var d = V5Dialogs.Make(Ctx, C.T("field:journal.composer.title"), Ui.Stack(14, kind, pourOffer, text));
        holder = d;
        d.PrimaryButtonText = C.T("field:journal.composer.save");
        d.CloseButtonText = C.T("field:journal.composer.cancel");
        d.DefaultButton = ContentDialogButton.Primary;
        // Save stays disabled until the text passes InboxModel.ReasonOk, and is re-evaluated on
        // every text change.
        d.IsPrimaryButtonEnabled = false;
        text.TextChanged += (_, _) => d.IsPrimaryButtonEnabled = InboxModel.ReasonOk(text.Text);
        var result = await d.ShowAsync();
        // The hand-off wins over the dialog result, because the dialog was hidden rather than
        // confirmed.
        if (toPour && Ctx.Client is ISiteDataClient site)
        {
            await OpenPourAsync(site).ConfigureAwait(true);
            return;
        }
        // Cancel, or a selection without a string tag, returns without creating an entry or
        // refreshing.
        if (result != ContentDialogResult.Primary
            || (kind.SelectedItem as ComboBoxItem)?.Tag is not string key)
            return;

        // Creates the entry through V5Client with the trimmed text and the kind's localized label.
        var outcome = await Ctx.V5Client.CreateJournalEntryAsync(new JournalDraft(
            P, key, text.Text.Trim(), C.T("field:journal.kinds." + key))).ConfigureAwait(true);
        Ctx.Toast(outcome is WriteOutcome<JournalEntryDto>.Ok
                ? C.T("field:journal.composer.saved")
                : V5Context.WriteFailure(outcome),
            outcome is WriteOutcome<JournalEntryDto>.Ok ? V5Tone.Done : V5Tone.Danger);
        // The page is rebuilt after both successful and failed creates.
        Ctx.Refresh();
    }

    /// <summary>صفوف قابلة للحذف لقسم من أقسام اليومية.</summary>
    private sealed class Rows<TRow> where TRow : class
    {
        /// <summary>
        /// Factory supplied by OpenDailyAsync, producing the view and reader for one row.
        /// </summary>
        private readonly Func<TRow?, int, (FrameworkElement View, Func<TRow?> Read)> _make;
        /// <summary>
        /// Live rows in display order, each pairing its container with its reader.
        /// </summary>
        private readonly List<(Border Box, Func<TRow?> Read)> _rows = [];

        public Rows(Func<TRow?, int, (FrameworkElement View, Func<TRow?> Read)> make)
        {
            _make = make;
        }

        /// <summary>
        /// Panel that the editor places in its section; rows are added to and removed from it
        /// directly.
        /// </summary>
        public StackPanel Host { get; } = new StackPanel { Spacing = 10 };

        public void Add(TRow? value)
        {
            // The row's index is the number of rows present when it is added.
            var (view, read) = _make(value, _rows.Count);
            var box = Ui.Box(null, background: "TalraraV5SunkenBrush");
            var remove = Ui.Button(Daily("remove"), V5ButtonKind.Danger, "close");
            box.Child = Ui.Stack(8, view, remove);
            // The handler removes this exact pair from both the list and the panel.
            var entry = (box, read);
            remove.Click += (_, _) =>
            {
                _rows.Remove(entry);
                Host.Children.Remove(box);
            };
            _rows.Add(entry);
            Host.Children.Add(box);
        }

        /// <summary>
        /// Every access calls each reader in display order and drops null results, so blank rows
        /// never reach the saved draft.
        /// </summary>
        public IReadOnlyList<TRow> Values => [.. _rows.Select(r => r.Read()).OfType<TRow>()];

        /// <summary>
        /// Counts every row, blank ones included, which the editor's Dirty check relies on.
        /// </summary>
        public int Count => _rows.Count;
    }
}
