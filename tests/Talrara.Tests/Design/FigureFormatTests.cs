/*
 * Checks figure formatting in the design layer. It covers NumFormat's number, unit, percent, date,
 * stamp and status output, numeral switching and type sizes, plus small calculations in V5Looks,
 * V5Parts.Columns, TapeMeter, Gate, the tree line and V5Column. NumFormat.Numerals is static
 * state, so the test that switches to Eastern digits restores Western in finally. Missing values
 * render as a dash across Format, Percent, Stamp and Status.
 */
using System;
using Talrara.Calc;
using Talrara.Design;
using Talrara.Design.V5;
using Xunit;

namespace Talrara.Tests.Design;

public class FigureFormatTests
{
    [Fact]
    public void FiguresGoThroughTheCalcFormatInTheChosenDigits()
    {
        // With no digits argument the value is rounded to a whole number and grouped, so 1234.5
        // becomes 1,235.
        Assert.Equal("1,235", NumFormat.Format(1234.5m));
        Assert.Equal("+12.50", NumFormat.Format(12.5m, 2, plus: true));
        Assert.Equal("—", NumFormat.Format(null, 2));
        try
        {
            NumFormat.Numerals = Numerals.Eastern;
            // Eastern mode swaps the group and decimal separators as well as the digits, and dates
            // get the same digit swap.
            Assert.Equal("١٬٢٣٤٫٥", NumFormat.Format(1234.5m, 1));
            Assert.Equal("٢٠٢٦-٠٣-٠٥", NumFormat.Date(new DateTimeOffset(2026, 3, 5, 10, 0, 0, TimeSpan.Zero)));
        }
        finally
        {
            NumFormat.Numerals = Numerals.Western;
        }
    }

    [Fact]
    public void UnitsPercentsAndDates()
    {
        Assert.Equal("1,500 د.ع", NumFormat.WithUnit(NumFormat.Format(1500m), "د.ع"));
        // An empty unit adds no trailing space, so the figure comes back as it was.
        Assert.Equal("1,500", NumFormat.WithUnit(NumFormat.Format(1500m), ""));
        // Rounding happens before the percent sign is added: 12.46 at one digit gives 12.5.
        Assert.Equal("12.5٪", NumFormat.Percent(12.46m, 1));
        Assert.Equal("—", NumFormat.Percent(null));
        // The stamp keeps the value's own +3 wall time, 07:05, rather than converting it to UTC.
        var at = new DateTimeOffset(2026, 12, 1, 7, 5, 0, TimeSpan.FromHours(3));
        Assert.Equal("2026-12-01", NumFormat.Date(at));
        Assert.Equal("2026-12-01 07:05", NumFormat.Stamp(at));
        Assert.Equal("—", NumFormat.Stamp(null));
    }

    /// <summary>
    /// NumSize.None still maps to a type token, the 16 size, which sits between Compact and Hero.
    /// </summary>
    [Theory]
    [InlineData(NumSize.Hero, 28)]
    [InlineData(NumSize.Compact, 14)]
    [InlineData(NumSize.None, 16)]
    [InlineData(NumSize.Micro, 12)]
    public void NumeralSizesPickTheirTypeToken(NumSize size, double fontSize) =>
        Assert.Equal(fontSize, NumFormat.TypeFor(size).FontSize);

    /// <summary>
    /// A status outside the table passes through as its own label in the Muted tone, and null shows
    /// the dash.
    /// </summary>
    [Theory]
    [InlineData("approved", "معتمد", Tone.Ok)]
    [InlineData("questioned", "مُستفسَر عنه", Tone.Warn)]
    [InlineData("rejected", "مرفوض", Tone.Danger)]
    [InlineData("custom", "custom", Tone.Muted)]
    [InlineData(null, "—", Tone.Muted)]
    public void StatusChipWordsAndTones(string? status, string label, Tone tone) =>
        Assert.Equal((label, tone), NumFormat.Status(status));

    [Fact]
    public void ExactFiguresKeepTheirOwnDecimals()
    {
        // Scale counts the decimal's stored digits, trailing zeros included, so 1.250 gives 3
        // rather than 2.
        Assert.Equal(3, V5Looks.Scale(1.250m));
        Assert.Equal(0, V5Looks.Scale(7m));
    }

    /// <summary>
    /// The expected total is 508, and the last argument compares to six decimal places because the
    /// star share yields a double.
    /// </summary>
    [Fact]
    public void TableMinimumCountsFixedColumnsStarsActionsAndPadding() =>
        // 124 + 160 fixed, 1.2 stars at 120, 48 actions, 16 padding at each end.
        Assert.Equal(124 + 160 + 144 + 48 + 32, V5Parts.Columns.TableMin([124, 160], 1.2, 48), 6);

    /// <summary>
    /// In every row the shares sum to 1 over the larger of effective and executed, so 125 against
    /// 100 gives 100/125 = 0.8 done and 25/125 = 0.2 over. Zero effective with some execution
    /// counts as all overrun, and both zero reads as all left.
    /// </summary>
    [Theory]
    [InlineData(100, 40, 0.4, 0.6, 0)]
    [InlineData(100, 125, 0.8, 0, 0.2)]
    [InlineData(0, 10, 0, 0, 1)]
    [InlineData(0, 0, 0, 1, 0)]
    public void TapeSharesSplitExecutedRestAndOverrun(double effective, double executed, double done, double left, double over)
    {
        var s = TapeMeter.Shares((decimal)effective, (decimal)executed);
        Assert.Equal(done, s.Done, 6);
        Assert.Equal(left, s.Left, 6);
        Assert.Equal(over, s.Over, 6);
    }

    [Fact]
    public void GateHidesOnlyItsRegionsAndLetsMoneyThroughWhenOpen()
    {
        // A closed gate hides only the regions it lists, and Gate.Open hides nothing at all.
        var gate = new Gate("المالك", "الكلفة الداخلية — يقرأها المالك", true, ["internalcost"]);
        Assert.True(gate.Hides("internalcost"));
        Assert.False(gate.Hides("seatadmin"));
        Assert.False(Gate.Open.Hides("internalcost"));
        var built = false;
        // With an open gate, Or still runs the builder and returns what it built, here null, so
        // the figure is produced rather than withheld.
        Assert.Null(GatedFigure.Or(Gate.Open, () => { built = true; return null!; }));
        Assert.True(built);
    }

    [Fact]
    public void TreeLinesShowRepeatsAboveOneAndTheValue()
    {
        // A count of 3 adds the repeat mark and the value with two decimals; a count of 1 with no
        // value leaves just the label.
        Assert.Equal("طابق ×3 · 1,250.50", TalraraTreeView.Line(new TreeNode("1", "floor", "طابق", [], 3, 1250.5m)));
        Assert.Equal("طابق", TalraraTreeView.Line(new TreeNode("1", "floor", "طابق", [], 1)));
    }

    [Fact]
    public void V5ColumnReadsItsWeightAndAlignmentUnderAnyName()
    {
        // Alternate parameter names feed the same properties: GrowFactor sets Star, end: true and
        // align: 2 both mark the column numeric, and W sets Width.
        var c = new V5Column("x", GrowFactor: 2, end: true);
        Assert.Equal(2, c.Star);
        Assert.True(c.Numeric);
        Assert.Equal(110, new V5Column("y", W: 110).Width);
        Assert.True(new V5Column("z", align: 2).Numeric);
    }
}
