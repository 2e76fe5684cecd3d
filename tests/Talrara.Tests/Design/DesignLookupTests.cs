/*
 * Pins the static lookup tables of the design layer. It covers formula metadata and its fallback,
 * the width breakpoint that picks a density, control heights per density, radius tokens under the
 * v6 switch, brush keys per tone, icon names and path keys, and the V5Looks mappings for icons,
 * type styles, tones, buttons and statuses. Each test calls one lookup and compares it with
 * literal expectations, so a changed table entry fails here first. DesignLayer.V6 is shared static
 * state, and the radius test sets it back in its finally block so later tests read v5 values.
 */
using System.Collections.Generic;
using Talrara.Design;
using Talrara.Design.V5;
using Xunit;

namespace Talrara.Tests.Design;

public class DesignLookupTests
{
    [Fact]
    public void FormulaForFallsBackToVolumeForAnUnknownOrMiscasedKey()
    {
        Assert.Equal("م²", Formulas.For("area").Unit);
        Assert.Equal(["n", "L", "D"], Formulas.For("rebar").Cols);
        // Keys match case-sensitively, so "Area" misses "area" and lands on the volume entry just
        // as an unknown key does.
        Assert.Equal("volume", Formulas.For("Area").Key);
        Assert.Equal("volume", Formulas.For("nosuch").Key);
        // Every column a formula reads has a standard header.
        Assert.All(Formulas.All, f => Assert.All(f.Cols, c => Assert.True(Formulas.Headers.ContainsKey(c), c)));
    }

    /// <summary>
    /// The breakpoint is inclusive at 840: 839.9 still gives Field, 840 gives Office, and a wide
    /// desktop width stays Office.
    /// </summary>
    [Theory]
    [InlineData(0, Density.Field)]
    [InlineData(839.9, Density.Field)]
    [InlineData(840, Density.Office)]
    [InlineData(1920, Density.Office)]
    public void DensityForSwitchesToOfficeAtTheMediumBreakpoint(double width, Density expected) =>
        Assert.Equal(expected, TalraraTheme.DensityFor(width));

    [Fact]
    public void KitHeightsFollowTheDensity()
    {
        // Both members of the pair are equal in each density: 56 for Field and 36 for Office.
        Assert.Equal((56d, 56d), Kit.Heights(Density.Field));
        Assert.Equal((36d, 36d), Kit.Heights(Density.Office));
    }

    [Fact]
    public void RadiiFollowTheV6LayerOnlyForNamesItHas()
    {
        // DesignLayer.V6 is static, so the finally block puts it back to false; without that, any
        // test that runs after this one would read v6 radii.
        try
        {
            DesignLayer.V6 = false;
            Assert.Equal(8, TokensV5.Radius.Control);
            Assert.Equal(12, TokensV5.Radius.Card);
            DesignLayer.V6 = true;
            Assert.Equal(6, TokensV5.Radius.Control);
            Assert.Equal(8, TokensV5.Radius.Card);
            // Pill has no v6 entry, so it keeps its v5 value.
            Assert.Equal(9999, TokensV5.Radius.Pill);
        }
        finally
        {
            DesignLayer.V6 = false;
        }
    }

    [Fact]
    public void BrushKeysPerToneAndTheirAliases()
    {
        Assert.Equal(Tokens.Brush.SignalWarn, TalraraTheme.BrushKeyFor(Tone.Amber));
        Assert.Equal(Tokens.Brush.SignalOk, TalraraTheme.BrushKeyFor(Tone.Success));
        Assert.Equal(Tokens.Brush.InkPrimary, TalraraTheme.BrushKeyFor(Tone.Neutral));
        Assert.Equal(Tokens.Brush.AccentQuiet, TalraraTheme.QuietKeyFor(Tone.Default));
        Assert.Equal(Tokens.Brush.SurfaceSunken, TalraraTheme.QuietKeyFor(Tone.Muted));
    }

    [Fact]
    public void IconLookups()
    {
        // The count also bounds the generated icon dictionary check, which expects exactly one
        // path per name; Has is case-sensitive, so "Check" is not "check".
        Assert.Equal(48, Icons.Names.Count);
        Assert.True(Icons.Has("check-double"));
        Assert.False(Icons.Has("Check"));
        Assert.Equal("TalraraIconCheckDoublePath", Icons.PathKey(Icons.CheckDouble));
        // PathKey has no fallback: a name that Has rejects throws instead of yielding a key.
        Assert.Throws<KeyNotFoundException>(() => Icons.PathKey("Check"));
    }

    /// <summary>
    /// Known v5 names translate to a drawn icon, while a name that is already drawn or has no
    /// mapping comes back unchanged.
    /// </summary>
    [Theory]
    [InlineData("checkCircle", "check")]
    [InlineData("returnArrow", "repeat")]
    [InlineData("chevron-down", "chevron-down")]
    [InlineData("nosuch", "nosuch")]
    public void V5IconNamesMapToDrawnIcons(string v5Name, string drawn) =>
        Assert.Equal(drawn, V5Looks.IconFor(v5Name));

    [Fact]
    public void V5StylesPickTheirScaleAndNumeralsReadLeftToRight()
    {
        // The bool picks the scale for the same style: false reads the Office set, true the Field
        // set.
        Assert.Equal(TokensV5.Type.Office.Caption, V5Looks.Type(V5Style.Small, false));
        Assert.Equal(TokensV5.Type.Field.Caption, V5Looks.Type(V5Style.Small, true));
        Assert.Equal(TokensV5.Type.Office.Title2, V5Looks.Type(V5Style.Title, false));
        Assert.Equal(TokensV5.Type.Field.NumCell, V5Looks.Type(V5Style.Tabular, true));
        Assert.True(V5Looks.IsNumeric(V5Style.Money));
        Assert.False(V5Looks.IsNumeric(V5Style.Label));
    }

    [Fact]
    public void V5TonesAndButtonKindsPickTheirBrushes()
    {
        Assert.Equal((TokensV5.Brush.Danger, TokensV5.Brush.DangerQuiet), V5Looks.ToneKeys(V5Tone.Bad));
        Assert.Equal((TokensV5.Brush.Ink2, TokensV5.Brush.Sunken), V5Looks.ToneKeys(V5Tone.Muted));
        // ButtonKeys returns a three-part tuple whose last slot is nullable; Ghost leaves it null,
        // and Filled's Fill slot is the Action brush.
        Assert.Equal((TokensV5.Brush.Ink2, TokensV5.Brush.Panel, (string?)null), V5Looks.ButtonKeys(V5ButtonKind.Ghost));
        Assert.Equal(TokensV5.Brush.Action, V5Looks.ButtonKeys(V5ButtonKind.Filled).Fill);
    }

    /// <summary>
    /// An unknown status falls to the Neutral tone with the info icon rather than throwing.
    /// </summary>
    [Theory]
    [InlineData("certified", V5Tone.Ok, "checkCircle")]
    [InlineData("returned", V5Tone.Warn, "warnCircle")]
    [InlineData("rejected", V5Tone.Danger, "xCircle")]
    [InlineData("nosuch", V5Tone.Neutral, "info")]
    public void StatusLooks(string status, V5Tone tone, string icon) =>
        Assert.Equal((tone, icon), V5Looks.Status(status));
}
