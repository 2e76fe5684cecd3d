using System.Collections.Generic;
using Talrara.Calc;
using Xunit;

namespace Talrara.Tests.Calc;

public class MixGuidanceTests
{
    // One WR grade (C25/30) and two exposure classes; XC1 sets no w/c or cement limit. Numbers are
    // given both as JSON numbers and as invariant strings.
    private const string Json = """
    {
      "constants": { "cementBulkDensity": 1440, "coverToleranceMm": "5" },
      "grades": [
        { "id": "C25", "strengthClass": "C25/30", "fck": 25, "cement": 350, "sand": "0.45", "gravel": 0.85, "water": 175, "wc": 0.5 }
      ],
      "exposures": [
        { "id": "XC1", "family": "XC", "label": "dry", "minFck": 20, "minStrengthClass": "C20/25", "coverMm": 25 },
        { "id": "XS1", "family": "XS", "label": "sea air", "maxWc": 0.5, "minCement": 300, "minFck": 30,
          "minStrengthClass": "C30/37", "coverMm": 45, "sulfateResisting": true }
      ],
      "methods": {
        "default": "aci211-wr",
        "list": [ { "id": "aci211-wr", "label": "WR" }, { "id": "aci211-plain", "label": "plain" } ],
        "plain": {
          "fcr": { "lowBelowFck": 21, "lowAdd": 7, "midUpToFck": 35, "midAdd": 8.3, "highFactor": 1.1, "highAdd": 5 },
          "wcTable": [ { "fcr": 25, "wc": 0.61 }, { "fcr": 35, "wc": 0.47 } ],
          "waterKg": 200, "airPct": 2, "nmsaMm": 20, "slumpMinMm": 75, "slumpMaxMm": 100, "fineFm": 2.7,
          "coarseBulkVolume": 0.6, "coarseDryRoddedDensity": 1600,
          "sgCement": 3.15, "sgCoarse": 2.68, "sgFine": 2.64,
          "sandBulkDensity": 1600, "gravelBulkDensity": 1500,
          "wcDecimals": 2, "aggregateDecimals": 2
        }
      }
    }
    """;

    [Fact]
    public void ParsesGradesExposuresAndThePlainDesign()
    {
        var g = MixGuidance.Parse(Json);

        Assert.Equal(0.45m, g.Grades[0].Sand);
        Assert.Equal(5m, g.CoverToleranceMm);
        Assert.Equal("sea air", g.Labels["XS1"]);
        // XC1 gives no maxWc/minCement: both stay null rather than 0.
        var xc1 = g.Exposure("XC1")!;
        Assert.Null(xc1.MaxWc);
        Assert.Null(xc1.MinCement);
        Assert.False(xc1.SulfateResisting);
        Assert.True(g.Exposure("XS1")!.SulfateResisting);

        // Plain design for fck 25: f'cr = 25 + 8.3 = 33.3 (middle band); w/c between (25, 0.61)
        // and (35, 0.47) = 0.61 - 0.14 × 0.83 = 0.4938 → 0.49; cement = 200 / 0.4938 = 405.02 → 405;
        // coarse = 0.6 × 1600 = 960 kg → 960 / 1500 = 0.64.
        var d = g.PlainDesign("C25")!;
        Assert.Equal(33.3m, d.Fcr);
        Assert.Equal(0.4938m, d.WcExact);
        Assert.False(d.WcCapped);
        Assert.Equal(960m, d.CoarseKg);
        Assert.Equal(405m, d.Grade.Cement);
        Assert.Equal(0.49m, d.Grade.Wc);
        Assert.Equal(0.64m, d.Grade.Gravel);
    }

    [Fact]
    public void MethodsResolveAgainstTheDeclaredList()
    {
        var g = MixGuidance.Parse(Json);

        // Empty falls back to the default (WR), which lists the raw grades; plain lists the
        // designed ones; an id the engine doesn't know gives null.
        Assert.Equal(350m, g.GradesFor(null)![0].Cement);
        Assert.Equal(405m, g.GradesFor(MixGuidance.MethodPlain)![0].Cement);
        Assert.Null(g.GradesFor("aci318"));
        Assert.Null(g.GradeFor(MixGuidance.MethodWr, "C40"));

        Assert.Equal("aci211-wr", g.ResolveMethod(""));
        Assert.Equal("aci211-plain", g.ResolveMethod("aci211-plain"));
        // Matching is ordinal: another casing is unknown.
        Assert.Null(g.ResolveMethod("ACI211-PLAIN"));
    }

    [Fact]
    public void AFileMissingARequiredPartFailsToLoad()
    {
        Assert.Throws<KeyNotFoundException>(() => MixGuidance.Parse("""{ "grades": [] }"""));
        Assert.Throws<System.ArgumentNullException>(() => MixGuidance.Parse(null!));
    }
}
