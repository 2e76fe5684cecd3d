/*
 * Exercises the Bidi helpers that cut mixed Arabic and Latin text into runs, wrap numeral phrases
 * in LRI…PDI isolates, swap those isolates for LRE…PDF embeddings for WinUI, and print chainage.
 * It then checks that Spec renders each SpecValue kind as a token plus an optional unit.
 */
using Talrara.Bidi;
using Xunit;

namespace Talrara.Tests.Bidi;

public class BidiTextTests
{
    [Fact]
    public void SplitProseSeparatesNumeralPhrasesFromProse()
    {
        var runs = BidiText.SplitProse("حديد 12@200 ملم");
        // The spaces stay with the Arabic prose runs, so only the bare phrase "12@200" is marked
        // for isolation.
        Assert.Equal(new[] { "حديد ", "12@200", " ملم" }, runs.Select(r => r.Text));
        Assert.Equal(new[] { false, true, false }, runs.Select(r => r.Isolate));
    }

    [Fact]
    public void IsolateStringWrapsOnlyHazards()
    {
        Assert.Equal("طول " + BidiText.LRI + "5-2" + BidiText.PDI + " م", BidiText.IsolateString("طول 5-2 م"));
        // A lone number beside Arabic is left unwrapped; only a phrase such as "5-2", whose parts
        // could reorder, is isolated.
        Assert.Equal("عدد 5", BidiText.IsolateString("عدد 5"));
        Assert.Equal(string.Empty, BidiText.IsolateString(null));
    }

    [Fact]
    public void UserTextWithoutArabicIsOnePhraseWhenLatin()
    {
        var runs = BidiText.SplitUserText("Block A-12");
        Assert.Single(runs);
        Assert.True(runs[0].Isolate);
    }

    [Fact]
    public void IsolateUserTextIsolatesSignedNumberInArabic()
    {
        // The leading minus sits inside the isolate together with the digits.
        Assert.Equal("منسوب " + BidiText.LRI + "-1.5" + BidiText.PDI, BidiText.IsolateUserText("منسوب -1.5"));
    }

    [Fact]
    public void AssertIsolatableRefusesArabic()
    {
        Assert.True(BidiText.Isolatable("C25/30"));
        Assert.Throws<ArgumentException>(() => BidiText.AssertIsolatable("م 5", "test"));
    }

    [Fact]
    public void WinUiUserTextTurnsIsolatesIntoEmbeddings()
    {
        var text = "قطعة 5-2".WinUiUserText();
        // After conversion no isolate control remains, and the phrase is framed by LRE and PDF
        // instead.
        Assert.False(BidiText.HasIsolateControl(text));
        Assert.Contains(BidiText.LRE + "5-2" + BidiText.PDF, text);
    }

    [Theory]
    [InlineData(1500.4, "1+500")]
    [InlineData(12.04, "0+012")]
    [InlineData(999.6, "1+000")]
    [InlineData(-12, "-1+988")]
    public void ChainageKeepsThreeDigitMetres(double metres, string expected)
    {
        // Metres round to a whole number before splitting, so 999.6 becomes 1000 and prints
        // "1+000". A negative value borrows from the kilometre, so −12 prints as −1 km + 988 m.
        Assert.Equal(expected, BidiText.Chainage((decimal)metres));
    }
}

public class SpecTests
{
    /// <summary>
    /// Each row pairs a value with its expected token and unit. Among these only Size carries a
    /// unit, and Range joins two chainages with an en dash.
    /// </summary>
    public static TheoryData<SpecValue, string, string?> Kinds => new()
    {
        { new SpecValue.Mix(new[] { "1", "2", "4" }), "1:2:4", null },
        { new SpecValue.Size("20", "ملم"), "20", "ملم" },
        { new SpecValue.Spacing("12", "200"), "Ø12@200", null },
        { new SpecValue.Scale("50"), "1:50", null },
        { new SpecValue.Slope("2"), "1:2", null },
        { new SpecValue.Grade("25", "30"), "C25/30", null },
        { new SpecValue.Chainage(1500.4m), "1+500", null },
        { new SpecValue.Range(0m, 1500m), "0+000 – 1+500", null },
        { new SpecValue.Band("10", "20"), "10–20", null },
        { new SpecValue.Mark("B1"), "B1", null },
    };

    [Theory]
    [MemberData(nameof(Kinds))]
    public void RenderSpecGivesTokenAndUnit(SpecValue value, string token, string? unit)
    {
        Assert.Equal(new SpecRendering(token, unit), Spec.RenderSpec(value));
    }

    [Fact]
    public void PartDropsTrailingZeros()
    {
        Assert.Equal("2.5", Spec.Part(2.500m));
        Assert.Equal("3", Spec.Part(3.000m));
    }
}
