using Talrara.App.V5;
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.App.V5;

/// <summary>A sheet line's quantity as the sheet page computes it, by the sheet's formula over the
/// slots that formula shows.</summary>
public class SheetLineQtyTests
{
    [Theory]
    [InlineData("endarea", 1, 10.0, 2.0, 4.0, 30.0)]       // L·(A1+A2)/2
    [InlineData("rebar", 10, 12.0, 16.0, null, 189.630)]   // n·L·D²/162
    [InlineData("area", 2, 3.0, 4.0, 9.0, 24.0)]           // H is not an area slot
    [InlineData("formwork", 2, 5.0, 9.0, 3.0, 30.0)]       // n·L·H
    [InlineData("count", 3, 5.0, null, null, 3.0)]
    [InlineData("volume", 2, 3.0, 4.0, 5.0, 120.0)]
    public void LineQuantityFollowsTheSheetFormula(string formula, int n, double l, double? w, double? h, double qty)
    {
        // The page reads only the slots the formula lists; the others stay blank.
        var slots = SheetSlots.Of(formula).Select(s => s.Key).ToHashSet();
        decimal? Slot(string key, double? v) => slots.Contains(key) && v is { } d ? (decimal)d : null;
        Assert.Equal((decimal)qty, LineQty.Of(formula, n, Slot("L", l), Slot("W", w), Slot("H", h)));
    }
}
