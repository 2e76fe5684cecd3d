/*
 * Builds the mix design page and rebuilds it from the remembered exposure, grade, method and
 * volume fields. Each build fetches the reference codebook, seeds any unset choices, and builds
 * the input combo boxes, whose handlers store the new choice and call Ctx.Refresh. It then
 * requests a design, by method when the client implements IMixClient. It renders the ratio, the
 * per-cubic-metre quantities, the totals, and any limit-breach or stale-price banners. The send
 * button opens a dialog that picks a BOQ item, posts the mix lines to it, hands them to RatesPage
 * and navigates to that item's rate analysis.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;
using UiChild = Microsoft.UI.Xaml.UIElement;
using static Talrara.App.V5.C;
namespace Talrara.App.V5;

/// <summary>The mix DESIGN tool.</summary>
public sealed class MixPage(V5Context ctx) : V5Page(ctx)
{
    // Remembered across refreshes, but never PASSED IN as a route argument —
    // a "5:4" inside a route argument would split it (the pricing pages' rule).
    private string? _exposure;
    private string? _grade;
    private string? _method;
    /// <summary>
    /// Only replaced by a positive, non-NaN value from the volume box, so a cleared box keeps the
    /// last good volume.
    /// </summary>
    private decimal _volume = 60m;

    protected override async Task<FrameworkElement> BuildAsync()
    {
        var reference = await Ctx.Client.MixReferenceAsync();
        var header = Header(T("pricing:mix.title"), null, Ui.Text(T("pricing:mix.subtitle"), V5Style.Small, "TalraraV5Ink2Brush"));

        // Without reference data there is nothing to fill the inputs with, so only the header and
        // the outcome's state are shown.
        if (reference is not ReadOutcome<MixReference>.Ok okRef) return Ui.Stack(28, header, StateOf(reference));
        var r = okRef.Value;

        // Defaults to the first exposure with a positive max water/cement ratio, else the first listed; the Code of a
        // default tuple is null, which is what lets the fallback apply. Assumes Exposures is
        // non-empty.
        _exposure ??= r.Exposures.FirstOrDefault(e => e.MaxFillRate > 0).Code ?? r.Exposures[0].Code;
        // Seeds the middle grade by integer division: five grades give index 2, four grades also
        // give index 2.
        _grade ??= r.Grades[r.Grades.Count / 2].Code;

        var exposure = new ComboBox { Header = T("pricing:mix.exposure"), HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch };
        // The code is prefixed unless the label already starts with it, e.g. code "E1" with label
        // "Mild" shows "E1 — Mild".
        foreach (var (code, label, _, _, _) in r.Exposures)
            exposure.Items.Add(new ComboBoxItem { Content = UnitFold.Dedupe(label.StartsWith(code, StringComparison.Ordinal) ? label : code + " — " + label), Tag = code });
        // FindIndex gives -1 when the remembered code is not listed, which leaves the box with no
        // selection.
        exposure.SelectedIndex = r.Exposures.ToList().FindIndex(e => e.Code == _exposure);

        var grade = new ComboBox { Header = T("pricing:mix.grade"), HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch };
        foreach (var (code, label, _) in r.Grades)
            grade.Items.Add(new ComboBoxItem { Content = label, Tag = code });
        grade.SelectedIndex = r.Grades.ToList().FindIndex(g => g.Code == _grade);

        var volume = V5Dialogs.Number(T("pricing:mix.volume") + " (م³)", (double)_volume, decimals: 1);

        // The handlers are attached after the seeded SelectedIndex values, so seeding does not
        // raise a refresh. A null tag stores null.
        exposure.SelectionChanged += (_, _) => { _exposure = (exposure.SelectedItem as ComboBoxItem)?.Tag as string; Ctx.Refresh(); };
        grade.SelectionChanged += (_, _) => { _grade = (grade.SelectedItem as ComboBoxItem)?.Tag as string; Ctx.Refresh(); };
        // NaN is what an emptied number box reports. Zero and negative values are ignored too.
        volume.ValueChanged += (_, _) => { if (!double.IsNaN(volume.Value) && volume.Value > 0) { _volume = (decimal)volume.Value; Ctx.Refresh(); } };

        // A null here drops the method box and falls back to the plain MixAsync call.
        var via = Ctx.Client as IMixClient;
        // Precedence is the remembered method if Parse accepts it, then the reference's method,
        // then the literal id.
        _method = MixMethods.Parse(_method) ?? r.Method ?? "aci211-plain";
        var method = new ComboBox { Header = T("shell:r6.field.mix.method"), HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch };
        foreach (var id in MixMethods.All)
            method.Items.Add(new ComboBoxItem { Content = MethodWords(r, id), Tag = id });
        // Math.Max selects the first method when the stored id is not in MixMethods.All.
        method.SelectedIndex = Math.Max(0, MixMethods.All.ToList().IndexOf(_method));
        method.SelectionChanged += (_, _) => { _method = (method.SelectedItem as ComboBoxItem)?.Tag as string; Ctx.Refresh(); };

        var inputs = via is null
            ? Ui.Columns(16, [1.6, 1.0, 1.0], exposure, grade, volume)
            : Ui.Columns(16, [1.6, 1.0, 1.3, 1.0], exposure, grade, method, volume);
        var outcome = via is null
            ? await Ctx.Client.MixAsync(_grade, _exposure, _volume)
            : await via.MixByMethodAsync(_grade, _exposure, _volume, _method);
        // The inputs stay on screen after a failed design, so the user can change them and retry.
        if (outcome is not ReadOutcome<MixDesign>.Ok ok)
            return Ui.Stack(28, header, inputs, StateOf(outcome));
        var m = ok.Value;

        // The ratio as tokens.
        var ratio = Ui.Row(6);
        // Forced left-to-right so the ratio parts read in list order whatever the page's flow
        // direction.
        ratio.FlowDirection = Microsoft.UI.Xaml.FlowDirection.LeftToRight;
        for (var i = 0; i < m.Ratio.Count; i++)
        {
            // A separator goes before every part except the first, so three parts render as a : b
            // : c.
            if (i > 0) ratio.Children.Add(Ui.Text(":", V5Style.Mono, "TalraraV5Ink3Brush"));
            ratio.Children.Add(Ui.Token(m.Ratio[i], V5Style.Mono));
        }

        var derived = Ui.Stack(4,
            Ui.Text(T("pricing:mix.ratio"), V5Style.Row, "TalraraV5Ink2Brush", true),
            ratio,
            Ui.Row(8,
                Ui.Text(m.Grade, V5Style.Row, "TalraraV5Ink2Brush"),
                Ui.Text("·", V5Style.Row, "TalraraV5Ink3Brush"),
                Ui.Text(UnitFold.Dedupe(m.ExposureLabel), V5Style.Row, "TalraraV5Ink2Brush")));

        // The quantities OUT: three decimals on the aggregates, whole litres on the water.
        var per = V5Parts.Ledger([
            new(T("pricing:mix.cement"), Ui.Qty(m.CementPerM3, T("pricing:mix.kgUnit"), V5Style.Fig, null, true, fd: 0), null, null, false),
            new(T("pricing:mix.sand"), Ui.Qty(m.SandPerM3, "م³", V5Style.Fig, fd: 3), null, null, false),
            new(T("pricing:mix.gravel"), Ui.Qty(m.GravelPerM3, "م³", V5Style.Fig, fd: 3), null, null, false),
            new(T("pricing:mix.water"), Ui.Qty(m.WaterPerM3, T("pricing:mix.litre"), V5Style.Fig, fd: 0), null, null, false),
        ], T("pricing:mix.perM3"));

        var totals = V5Parts.Ledger([
            new(T("pricing:mix.wc"), Ui.Figure(m.Wc, 2, V5Style.Fig, m.Breach is null ? null : "TalraraV5DangerBrush", true), null, null, false),
            new(T("pricing:mix.maxWc"),
                m.MaxWc is { } maxWc ? Ui.Figure(maxWc, 2, V5Style.Fig)
                    : Ui.Text(T("pricing:mix.noMaxWc"), V5Style.Small, "TalraraV5Ink2Brush"),
                Ui.Text(T("pricing:mix.codeRef"), V5Style.Micro, "TalraraV5Ink3Brush"), null, false),
            new(T("pricing:mix.cover"), Ui.Qty(m.CoverMm, T("pricing:mix.mm"), V5Style.Fig, fd: 0), null, null, false),
            new(T("pricing:mix.costPerM3"), Ui.Money(m.MaterialCostPerM3, V5Style.Fig), null, null, false),
            new(T("pricing:mix.totalCost"),
                Ui.Money(m.TotalMaterialCost, V5Style.Fig, emphasis: true),
                Ui.Qty(m.Volume, "م³", V5Style.Micro, "TalraraV5Ink2Brush", fd: 1), null, false),
        ]);

        // The two limits are the point of the tool — a design is not done until
        // it says so.
        var result = new List<UiChild> { header, inputs };
        var breach = m.Breach;
        // The breach banner goes before the stale-price banner, directly under the inputs.
        if (breach is not null) result.Add(Limit(breach));
        // Stale prices add a warning whose button opens the prices page for the same project.
        if (m.PricesStale)
            result.Add(V5Parts.Banner(V5Tone.Warn, T("pricing:mix.staleTitle"), T("pricing:mix.staleText"), null,
                new[] { (FrameworkElement)Ui.Button(T("pricing:mix.openStale"), V5ButtonKind.Ghost, "prices", () => Ctx.Navigate(new V5Route(Dest.Prices, P))) }, "clock"));

        // The proof composition states WHICH method it is computed by —
        // the controller's line, rendered by the screen.
        var methodLabel = m.MethodLabel;
        // The label comes from the design's own non-empty MethodLabel. Otherwise it is looked up
        // from the design's method, then the current selection, then the literal id.
        var methodWords = methodLabel is { Length: > 0 } l6 ? l6 : MethodWords(r, m.Method ?? _method ?? "aci211-plain");
        var methodLine = Ui.Prose(T("shell:r6.field.mix.methodLine", ("label", methodWords)), V5Style.Row, "TalraraV5Ink2Brush");

        // The send handler starts SendToRateAsync without awaiting it, so the click returns at
        // once.
        result.Add(V5Parts.Lead(T("pricing:mix.resultLabel"), derived, Ui.Stack(24, methodLine, per, totals),
            new[] { (FrameworkElement)Ui.Button(T("pricing:mix.sendToRate"), V5ButtonKind.Primary, "rates", () => _ = SendToRateAsync(m)) }));
        return Ui.Stack(28, [.. result]);
    }

    /// <summary>The method's name as carried by the codebook beside the Id;
    /// the key only if the pairing is empty.</summary>
    private static string MethodWords(MixReference r, string id) =>
        r.Methods.FirstOrDefault(o => o.Id == id)?.Label is { Length: > 0 } d
            ? d
            : T("shell:r6.field.mix.methods." + id);

    /// <summary>Send the mix to a BOQ item picked in a dialog, concrete items
    /// first and any other items marked with a warning, then open that
    /// item's rate analysis.</summary>
    private async Task SendToRateAsync(MixDesign m)
    {
        // Without the method client or a V6 client there is no way to post lines, so it only opens
        // the rates page.
        if (Ctx.Client is not IMixClient via || Ctx.V6Client is null)
        {
            Ctx.Navigate(new V5Route(Dest.Rates, P));
            return;
        }
        var items = await Ctx.Client.BoqAsync(P);
        var (concrete, other) = MixTargets.Grouped(List(items));
        // With no target items at all, a warning toast replaces the dialog.
        if (concrete.Count + other.Count == 0)
        {
            Ctx.Toast(T("shell:r6.field.mix.noTargets"), V5Tone.Warn, null, null);
            return;
        }
        var pick = new ComboBox { Header = T("shell:r6.field.mix.sendItem"), HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch, MinWidth = 360 };
        // Codes of the non-concrete items drive the warning shown under the picker.
        var otherCodes = new HashSet<string>(other.Select(l => l.Code), StringComparer.Ordinal);
        foreach (var l in concrete) AddTarget(l);
        if (other.Count > 0)
        {
            // A disabled header row with no Tag separates the two groups. It cannot be chosen, and
            // it would fail the tag check before sending.
            pick.Items.Add(new ComboBoxItem { Content = Ui.Text(T("shell:r7w1.mix.otherGroup"), V5Style.Row, "TalraraV5Ink2Brush", strong: true), IsEnabled = false });
            foreach (var l in other) AddTarget(l);
        }
        var otherWarn = Ui.Why(V5Tone.Warn, T("shell:r7w1.mix.otherWarn"));
        pick.SelectionChanged += (_, _) => otherWarn.Visibility =
            (pick.SelectedItem as ComboBoxItem)?.Tag is string t && otherCodes.Contains(t) ? Visibility.Visible : Visibility.Collapsed;
        // Index 0 is the first concrete item. With no concrete items, index 0 is the disabled
        // header, so 1 selects the first other item.
        pick.SelectedIndex = concrete.Count > 0 ? 0 : 1;
        // Visibility is also set directly so that it matches the seeded selection when the dialog
        // opens.
        otherWarn.Visibility = concrete.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
        var content = Ui.Stack(12,
            Ui.Prose(T("shell:r6.field.mix.sendText"), V5Style.Small, "TalraraV5Ink2Brush"),
            Ui.Row(8, Ui.Text(m.Grade, V5Style.Row, "TalraraV5InkBrush", strong: true), Ui.Text("·", V5Style.Row, "TalraraV5Ink3Brush"), Ui.Text(UnitFold.Dedupe(m.ExposureLabel), V5Style.Row, "TalraraV5Ink2Brush")),
            pick, otherWarn);
        var dialog = V5Dialogs.Make(Ctx, T("shell:r6.field.mix.sendTitle"), content);
        dialog.PrimaryButtonText = T("shell:r6.field.mix.sendGo");
        dialog.CloseButtonText = T("pricing:common.close");
        dialog.DefaultButton = ContentDialogButton.Primary;
        // Returns when the dialog is dismissed or the selected row has no string tag.
        if (await dialog.ShowAsync() is not ContentDialogResult.Primary || (pick.SelectedItem as ComboBoxItem)?.Tag is not string code) return;
        // Prefers the method the design reports over the page's current choice.
        var method = m.Method ?? _method;
        var sent = await via.RateMixLinesAsync(P, code, m.Grade, m.Exposure, method);
        switch (sent)
        {
            case ReadOutcome<RateMixLines>.Ok ok:
                // The returned lines, grade, exposure and missing-price list are handed to
                // RatesPage before navigation. The server's method wins over the parsed local one.
                RatesPage.HandOff(code, ok.Value.Lines, new RateMixRef(ok.Value.Grade, ok.Value.Exposure)
                {
                    Method = ok.Value.Method ?? MixMethods.Parse(method)
                }, ok.Value.MissingPrices);
                // Opens the chosen item directly in its rate-analysis view.
                Ctx.Navigate(new V5Route(Dest.Rates, P, null, null, code, null, false, null, null, "rate-analysis"));
                break;
            // An Empty outcome is shown with the not-per-cubic-metre warning text.
            case ReadOutcome<RateMixLines>.Empty: Ctx.Toast(T("shell:r6.field.mix.notM3"), V5Tone.Warn, null, null); break;
            // A Denied outcome shows the region and the party named in it.
            case ReadOutcome<RateMixLines>.Denied dn: Ctx.Toast(dn.Value.Region + " — " + dn.Value.Who, V5Tone.Warn, null, null); break;
            default: Ctx.Toast(T("pricing:rate.edit.failed"), V5Tone.Error, null, null); break;
        }

        // Local function that adds one BOQ line to the picker captured from the enclosing method.
        void AddTarget(BoqLine l)
        {
            var item = new ComboBoxItem
            {
                Content = Ui.Row(8, Ui.Token(l.Code, V5Style.Mono), Ui.Prose(l.Desc, V5Style.Small)),
                Tag = l.Code,
            };
            // The row content is composite, so the automation name spells out the code and
            // description for screen readers.
            AutomationProperties.SetName(item, l.Code + " " + l.Desc);
            pick.Items.Add(item);
        }
    }
}
