/*
 * Holds the page's pure helpers: a string key that identifies a query, and two overloads of Cell.
 * With a line, Cell builds that line's element for one column; with only a column, it gives the
 * header text.
 */
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

/// <summary>The query key, the table's cells and its column headers.</summary>
public sealed partial class BoqPage
{
	/// <summary>
	/// The text and the filters joined by "|" and ","; for example, text "pipe" with filters near
	/// and over gives "pipe|near,over", and null filters give "pipe|".
	/// </summary>
	internal static string Key(BoqQuery q) => q.Q + "|" + string.Join(",", q.Filters ?? Array.Empty<string>());

	// Every cell is text, and the code column is a token.
	internal static FrameworkElement Cell(BoqLayout.Col col, BoqLine l) => col switch
	{
		BoqLayout.Col.Code => Ui.Token(l.Code),
		BoqLayout.Col.Desc => Ui.Prose(l.Desc, V5Style.S13, null, false),
		BoqLayout.Col.Unit => Ui.Text(l.UnitText, V5Style.S12, "TalraraV5Ink2Brush", wrap: false),
		BoqLayout.Col.Contract => Ui.Figure(l.Contract),
		BoqLayout.Col.Variation => Ui.Figure(l.Variation, tone: l.Variation == 0 ? "TalraraV5Ink3Brush" : "TalraraV5InkBrush", add: l.Variation != 0),
		BoqLayout.Col.Effective => Ui.Figure(l.Effective, strong: true),
		BoqLayout.Col.Executed => Ui.Figure(l.Executed, tone: l.Breach == null ? "TalraraV5InkBrush" : "TalraraV5DangerBrush", strong: l.Breach != null),
		BoqLayout.Col.Tape => new TapeMeter { Contract = l.Contract, Variation = l.Variation, Effective = l.Effective, Executed = l.Executed, Thin = true, Width = 84 },
		BoqLayout.Col.Rate => Ui.Figure(l.Rate, decimals: 2),
		_ => Ui.Figure(l.Amount, decimals: 0, strong: true)
	};

	/// <summary>
	/// Rate and Amount take the currency suffix; any other column lowercases its name's first
	/// letter into the key, so Effective reads "contract:boq.col.effective".
	/// </summary>
	internal static string Cell(BoqLayout.Col col) => col switch
	{
		BoqLayout.Col.Rate => Loc.T("contract:boq.col.rate") + " د.ع",
		BoqLayout.Col.Amount => Loc.T("contract:boq.col.amount") + " د.ع",
		_ => Loc.T("contract:boq.col." + char.ToLowerInvariant(col.ToString()[0]) + col.ToString()[1..])
	};
}
