/*
 * Builds the side inspector for one BOQ line. It shows a tape meter, then labelled figure rows,
 * then a breach banner when there is one, a link to the rate and the write entries, all inside a
 * card. Below these sits a measure-sheet list, which is filled after the card is returned.
 * Inspector hands an empty panel to FillSourcesAsync without awaiting it, and Row lays out each
 * label and value pair.
 */
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

/// <summary>Item inspector: figures, the rate link, write entries and the line's measure sheets.</summary>
public sealed partial class BoqPage
{
	private FrameworkElement Inspector(BoqLine l)
	{
		// The sheets list fills in when it arrives; nothing waits on it.
		var sources = new StackPanel { Spacing = 4 };
		// The task is discarded, so the card returns at once and the sheet rows are added to the
		// panel whenever the read completes.
		_ = FillSourcesAsync(l, sources);
		FrameworkElement figures = Ui.Stack(12,
			new TapeMeter { Contract = l.Contract, Variation = l.Variation, Effective = l.Effective, Executed = l.Executed }, Row(Loc.T("contract:boq.col.contract"), Ui.Qty(l.Contract, l.UnitText)), Row(Loc.T("contract:boq.col.variation"), Ui.Qty(l.Variation, l.UnitText, add: true)), Row(Loc.T("contract:boq.col.effective"), Ui.Qty(l.Effective, l.UnitText, strong: true)), Row(Loc.T("contract:boq.col.executed"), Ui.Qty(l.Executed, l.UnitText, V5Style.Figure, l.Breach == null ? null : "TalraraV5DangerBrush", strong: true)),
			Row(Loc.T("contract:boq.col.rate"), Ui.Money(l.Rate, decimals: 2)), Row(Loc.T("contract:boq.col.amount"), Ui.Money(l.Amount, strong: true)),
			l.Breach is { } b ? V5Parts.Banner(V5Tone.Danger, b.Title, b.Text, b.Paths, null, null, Loc.T("shell:kit.limit.paths")) : null,
			Ui.Button(Loc.T("contract:inspector.rateLink"), V5ButtonKind.Secondary, "rates", () => Ctx.Navigate(new V5Route(Dest.Rates, P, Code: l.Code))),
			InspectorEntry(l)); // write entries, mirroring the row menu; null without the v6 client
		FrameworkElement box = Ui.Box(Ui.Stack(16, Ui.Row(10, Ui.Text(Loc.T("contract:inspector.item"), V5Style.S12, "TalraraV5Ink2Brush"), Ui.Token(l.Code, V5Style.S15), l.Breach != null ? Status("over") : null),
			Ui.Prose(l.Desc, V5Style.S13, "TalraraV5Ink2Brush", false), Ui.Hairline(),
			Ui.Text(Loc.T("contract:inspector.figures"), V5Style.S12, "TalraraV5Ink2Brush", bold: true), figures,
			Ui.Hairline(),
			Ui.Text(Loc.T("contract:inspector.sourceTitle"), V5Style.S12, "TalraraV5Ink2Brush", bold: true),
			Ui.Text(Loc.T("contract:inspector.sheetsNote"), V5Style.S11, "TalraraV5Ink3Brush"), sources),
			"TalraraV5PanelBrush", "TalraraV5LineRaisedBrush", TokensV5.Radius.Card, new Thickness(20));
		// Top alignment keeps the card at its content height instead of stretching to the height
		// of the table beside it.
		box.VerticalAlignment = VerticalAlignment.Top;
		return box;
	}

	private async Task FillSourcesAsync(BoqLine l, StackPanel host)
	{
		IReadOnlyList<Sheet> sheets = List(await Ctx.Client.SheetsAsync(P, l.Code));
		// An empty result adds one note in place of rows.
		if (sheets.Count == 0) { host.Children.Add(Ui.Text(Loc.T("contract:inspector.sheetsNone"), V5Style.S13, "TalraraV5Ink2Brush")); return; }
		// Each row shows the sheet's ref, status, measurer and date, and its total, in the danger
		// tone when the sheet is over its limit; clicking a row opens that sheet's measure page.
		foreach (Sheet s in sheets)
		host.Children.Add(V5Parts.ListRow("measure", Ui.Token(s.Ref), Status(s.Status), Meta(Loc.T("contract:inspector.sheetBy") + " " + s.MeasuredBy, s.MeasuredOn), null, Ui.Qty(s.Total, s.Unit, V5Style.Figure, s.Breach == null ? null : "TalraraV5DangerBrush", strong: true), () => Ctx.Navigate(new V5Route(Dest.Measure, P, s.Id))));
	}

	private static FrameworkElement Row(string label, FrameworkElement value)
	{
		// The star column takes the remaining width for the label, and the Auto column sizes to
		// the value, so figures line up at the trailing edge.
		var grid = new Grid { ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = GridLength.Auto } } };
		grid.Children.Add(Ui.Text(label, V5Style.S12, "TalraraV5Ink2Brush"));
		// Only the value needs a column set; the label stays in column 0 by default.
		Grid.SetColumn(value, 1); grid.Children.Add(value);
		return grid;
	}
}
