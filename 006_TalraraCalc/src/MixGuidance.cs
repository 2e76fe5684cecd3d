/*
 * Parses a guidance JSON document into an immutable set of mix-design data: grades, exposure
 * limits with their labels, declared method ids with their labels, and the Plain Portland
 * constants. Every value is read eagerly inside Parse, and the private constructor then
 * precomputes one Plain design per grade. GradesFor, GradeFor, PlainDesign, ResolveMethod and
 * Exposure are then pure lookups over the stored lists. Any missing required property or
 * non-numeric value makes Parse throw instead of returning partial data.
 */
using System.Globalization;
using System.Text.Json;

namespace Talrara.Calc;

// Mix-design guidance engine. The ACI 211 WR (GGBS-blend) path is loaded from the guidance
// JSON; the Plain Portland path (MixPlainDesign below) is computed per grade at load time.
// InvariantCulture parsing: the decimal separator is a dot by definition of the encoding.
public sealed class MixGuidance
{
    public decimal CementBulkDensity { get; }
    public decimal CoverToleranceMm { get; } // mm, exposure-compare tolerance
    public IReadOnlyList<MixGradeSpec> Grades { get; }
    public IReadOnlyList<MixExposureLimits> Exposures { get; }
    public IReadOnlyDictionary<string, string> Labels { get; } // {id: label} for exposures
    public string DefaultMethod { get; }
    public IReadOnlyList<string> Methods { get; }
    public IReadOnlyDictionary<string, string> MethodLabels { get; } // {id: label} for methods.list
    public MixPlainConstants Plain { get; }
    public IReadOnlyList<MixPlainDesign> PlainDesigns { get; } // precomputed, Grades order
    IReadOnlyList<MixGradeSpec> PlainGrades { get; } // projected from PlainDesigns for GradesFor

    private MixGuidance(decimal cementBulkDensity, decimal coverToleranceMm,
        IReadOnlyList<MixGradeSpec> grades, IReadOnlyList<MixExposureLimits> exposures,
        IReadOnlyDictionary<string, string> labels, string defaultMethod,
        IReadOnlyList<string> methods, IReadOnlyDictionary<string, string> methodLabels,
        MixPlainConstants plain)
    {
        CementBulkDensity = cementBulkDensity;
        CoverToleranceMm = coverToleranceMm;
        Grades = grades;
        Exposures = exposures;
        Labels = labels;
        DefaultMethod = defaultMethod;
        Methods = methods;
        MethodLabels = methodLabels;
        Plain = plain;
        // Computed once here, in the same order as grades, by calling MixGuide.MixPlain with the
        // shared plain constants; lookups later never recompute.
        PlainDesigns = [.. grades.Select(g => MixGuide.MixPlain(g, plain))];
        // The Plain method hands out these design grades rather than the JSON grades, so
        // GradesFor("aci211-plain") and GradesFor("aci211-wr") can hold different specs for the
        // same id.
        PlainGrades = [.. PlainDesigns.Select(d => d.Grade)];
    }

    public static MixGuidance Parse(string json)
    {
        if (json == null) throw new ArgumentNullException(nameof(json));
        // The document is disposed when Parse returns, so every list below is materialised with
        // ToList or a spread; a deferred Select would read the document after disposal.
        using var doc = JsonDocument.Parse(json);
        var root = doc.RootElement;
        var constants = root.GetProperty("constants");

        // GetProperty throws KeyNotFoundException on a missing key, and GetInt32 throws if fck is
        // not an integer, so one bad grade fails the whole parse.
        var grades = root.GetProperty("grades").EnumerateArray().Select(o => new MixGradeSpec(
            Str(o, "id"), Str(o, "strengthClass"),
            o.GetProperty("fck").GetInt32(),
            Dec(o, "cement"), Dec(o, "sand"), Dec(o, "gravel"), Dec(o, "water"), Dec(o, "wc"))).ToList();

        var exposures = new List<MixExposureLimits>();
        var labels = new Dictionary<string, string>(StringComparer.Ordinal);
        // A duplicate exposure id is added to the list twice, while its label is overwritten by
        // the later entry; Exposure(id) still returns the first record.
        foreach (var o in root.GetProperty("exposures").EnumerateArray())
        {
            exposures.Add(ReadExposure(o));
            labels[Str(o, "id")] = Str(o, "label");
        }

        var methods = root.GetProperty("methods");
        var methodList = new List<string>();
        var labelsByMethod = new Dictionary<string, string>(StringComparer.Ordinal);
        // Duplicate method ids behave the same way: the list keeps both entries and the label map
        // keeps the last one.
        foreach (var m in methods.GetProperty("list").EnumerateArray())
        {
            var id = Str(m, "id");
            methodList.Add(id);
            labelsByMethod[id] = Str(m, "label");
        }

        var plain = methods.GetProperty("plain");
        var fcr = plain.GetProperty("fcr");
        var plainFcr = new MixFcrRule(Dec(fcr, "lowBelowFck"), Dec(fcr, "lowAdd"),
            Dec(fcr, "midUpToFck"), Dec(fcr, "midAdd"), Dec(fcr, "highFactor"), Dec(fcr, "highAdd"));
        var wcTable = new List<MixWcPoint>();
        wcTable.AddRange(plain.GetProperty("wcTable").EnumerateArray().Select(p =>
            new MixWcPoint(Dec(p, "fcr"), Dec(p, "wc"))));

        var plainConstants = new MixPlainConstants(
            Dec(plain, "waterKg"), Dec(plain, "airPct"), Dec(plain, "nmsaMm"),
            Dec(plain, "slumpMinMm"), Dec(plain, "slumpMaxMm"), Dec(plain, "fineFm"),
            Dec(plain, "coarseBulkVolume"), Dec(plain, "coarseDryRoddedDensity"),
            Dec(plain, "sgCement"), Dec(plain, "sgCoarse"), Dec(plain, "sgFine"),
            Dec(plain, "sandBulkDensity"), Dec(plain, "gravelBulkDensity"),
            plain.GetProperty("wcDecimals").GetInt32(), plain.GetProperty("aggregateDecimals").GetInt32(),
            plainFcr, [.. wcTable]);

        return new MixGuidance(Dec(constants, "cementBulkDensity"), Dec(constants, "coverToleranceMm"),
            grades, exposures, labels, Str(methods, "default"), methodList, labelsByMethod, plainConstants);
    }

    public IReadOnlyList<MixGradeSpec>? GradesFor(string? method)
    {
        // A null or empty method falls back to DefaultMethod; any id other than the two constants,
        // including an unknown default, yields null.
        var m = string.IsNullOrEmpty(method) ? DefaultMethod : method;
        return m switch
        {
            MethodPlain => PlainGrades,
            MethodWr => Grades,
            _ => null,
        };
    }

    public MixGradeSpec? GradeFor(string? method, string id)
    {
        var list = GradesFor(method);
        // Ids are matched with ordinal, case-sensitive equality, and the first match wins.
        return list is null ? null : list.FirstOrDefault(g => g.Id == id);
    }

    public MixPlainDesign? PlainDesign(string id) =>
        PlainDesigns.FirstOrDefault(d => d.Grade.Id == id);

    // Resolve a received method id against the declared list:
    // empty -> default; declared id -> itself; unknown -> null (caller falls back).
    public string? ResolveMethod(string? s)
    {
        // DefaultMethod is returned without being checked against Methods; a non-empty id comes
        // back only if it appears in the declared list.
        if (string.IsNullOrEmpty(s)) return DefaultMethod;
        return Methods.FirstOrDefault(x => x == s);
    }

    public MixExposureLimits? Exposure(string id) => Exposures.FirstOrDefault(x => x.Id == id);

    public static MixExposureLimits ReadExposure(JsonElement o)
    {
        // sulfateResisting is true only for a literal JSON true, so it is false when the key is
        // missing, false, or "true" as a string.
        return new MixExposureLimits(
            Str(o, "id"), Str(o, "family"),
            DecOrNull(o, "maxWc"), DecOrNull(o, "minCement"),
            o.GetProperty("minFck").GetInt32(), Str(o, "minStrengthClass"),
            Dec(o, "coverMm"),
            o.TryGetProperty("sulfateResisting", out var sr) && sr.ValueKind == JsonValueKind.True);
    }

    // decimal <- JSON element: accepts a string (parsed in InvariantCulture) or a number.
    static decimal Dec(JsonElement parent, string name) => Dec(parent.GetProperty(name));

    /// <summary>
    /// NumberStyles.Float allows a sign, surrounding whitespace, a dot and an exponent but no
    /// thousands separator, so "1.5e2" gives 150 while "1,500" throws; a JSON number too large for
    /// decimal makes GetDecimal throw.
    /// </summary>
    static decimal Dec(JsonElement e) => e.ValueKind switch
    {
        JsonValueKind.String => decimal.Parse(e.GetString()!, NumberStyles.Float, CultureInfo.InvariantCulture),
        JsonValueKind.Number => e.GetDecimal(),
        _ => throw new FormatException($"not a number: {e.ValueKind}"),
    };

    static decimal? DecOrNull(JsonElement parent, string name)
    {
        // Only a missing key or an explicit null maps to null; any other non-numeric kind still
        // throws through Dec.
        if (!parent.TryGetProperty(name, out var e) || e.ValueKind == JsonValueKind.Null) return null;
        return Dec(e);
    }

    /// <summary>
    /// A missing key or a JSON null yields an empty string, but a number or object here makes
    /// GetString throw.
    /// </summary>
    static string Str(JsonElement parent, string name) =>
        parent.TryGetProperty(name, out var e) ? (e.GetString() ?? string.Empty) : string.Empty;

    public const string MethodPlain = "aci211-plain";
    public const string MethodWr = "aci211-wr";
}

// Plain Portland ACI 211 design record for one grade: computed Fcr, the water-cement ratio
// (and whether it was capped), and the coarse/fine batch masses.
public sealed record MixPlainDesign(MixGradeSpec Grade, decimal Fcr, decimal WcExact,
    bool WcCapped, decimal CoarseKg, decimal FineKg);
