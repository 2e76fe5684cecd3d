using Talrara.App.Data;
using Talrara.App.V5;
using Xunit;

namespace Talrara.Tests.App.V5;

public class EntryChecksTests
{
    static readonly IReadOnlyList<UnitEntry> Units = UnitCatalogue.Fallback;

    [Theory]
    [InlineData("", false, EntryBounds.Rule.Ok)]
    [InlineData("", true, EntryBounds.Rule.Required)]
    [InlineData("abc", false, EntryBounds.Rule.NotNumber)]
    [InlineData("-1", false, EntryBounds.Rule.QtyNegative)]
    [InlineData("1.2345", false, EntryBounds.Rule.QtyDecimals)]
    [InlineData("1000000000000", false, EntryBounds.Rule.QtyMax)]
    [InlineData("١٢٫٥", false, EntryBounds.Rule.Ok)]
    public void QtyBounds(string text, bool required, EntryBounds.Rule rule)
        => Assert.Equal(rule, EntryBounds.Qty(text, required).Rule);

    [Fact]
    public void BoqReportsUnknownUnitBoundsAndLineLimit()
    {
        var problems = EntryChecks.Boq(new EntryChecks.BoqInput("1.1", "خرسانة", "فرسخ", "-2", "10.5"), Units);
        Assert.Equal(["unitLabel", "contract", "rate"], problems.Select(p => p.Field));
        Assert.Equal("فرسخ", problems[0].Unit);

        var line = EntryChecks.Boq(new EntryChecks.BoqInput("1.1", "خرسانة", "م3", "999999999999", "999999999999"), Units);
        var over = Assert.Single(line);
        Assert.Equal(EntryBounds.Key(EntryBounds.Rule.LineMax), over.Key);
        Assert.Equal(EntryBounds.LineMax, over.Max);

        Assert.Empty(EntryChecks.Boq(new EntryChecks.BoqInput("", "", "bad", "-1", "x"), Units, descOnly: true));
    }

    [Fact]
    public void BoqDraftMapsUnitAndFallsBackToLumpSum()
    {
        var draft = EntryChecks.BoqDraft(new EntryChecks.BoqInput(" 1.1 ", "", "m3", "12", "x"), Units);
        Assert.Equal(("1.1", "م³", 12m, 0m), (draft.Code, draft.Unit, draft.Contract, draft.Rate));
        Assert.Equal("مقطوعية", EntryChecks.UnitOr("", Units));
    }

    [Fact]
    public void WbsRepeatMustBeAWholeCountWithinItsRange()
    {
        Assert.Equal("repeat", Assert.Single(EntryChecks.Wbs(new EntryChecks.WbsInput("بلوك", "0", "", ""))).Field);
        Assert.Empty(EntryChecks.Wbs(new EntryChecks.WbsInput("بلوك", "", "", "")));
        Assert.Equal(12, EntryChecks.WbsRepeat("١٢"));
    }

    [Fact]
    public void VariationChecksTheItemAndTheKindsBounds()
    {
        BoqLine[] boq = [new("1.1", "خرسانة", "م³", 100, 0, 100, 40, 50000, 5000000)];
        EntryChecks.VariationInput Input(string kind, string code, string qty = "", string newRate = "")
            => new(kind, code, qty, newRate, "", "", "", "");
        Assert.Equal("contract:crud.variation.qtyOverEffective",
            Assert.Single(EntryChecks.Variation(Input("omission", "1.1", "150"), boq, Units)).Key);
        Assert.Equal("contract:crud.variation.itemExists",
            EntryChecks.Variation(Input("new-item", "1.1", "5"), boq, Units).First().Key);
        Assert.Equal("contract:crud.variation.newRateBad",
            Assert.Single(EntryChecks.Variation(Input("rate", "1.1", newRate: "50000"), boq, Units)).Key);
        Assert.True(EntryChecks.Previewable(Input("addition", "1.1", "5"), boq, Units));
        Assert.False(EntryChecks.Previewable(Input("addition", "9.9", "5"), boq, Units));
    }

    [Fact]
    public void SameMatchesTheServersFieldAliases()
    {
        Assert.True(EntryChecks.Same("unitLabel", "unit"));
        Assert.True(EntryChecks.Same("contract", "qty"));
        Assert.False(EntryChecks.Same("rate", null));
    }
}
