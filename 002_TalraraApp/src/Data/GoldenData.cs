/*
 * Reads a reference JSON document of expected figures and turns its named top-level sections into
 * typed inputs for the calculation library, returning either the raw records or the results of
 * passing them to Compute. Load, Parse and FromRepo are the only ways to build an instance, and
 * each clones the root element so it stays usable after the parsed document is disposed. The
 * static helpers convert single JSON values either leniently or strictly, and every instance
 * method goes through Node, so a missing section throws KeyNotFoundException naming it. Nothing is
 * cached: each call re-enumerates the JSON, and composite methods such as Outstanding or MakeVsBuy
 * rebuild all their inputs from scratch.
 */
using System.Globalization;
using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed class GoldenData
{
    /// <summary>
    /// Detached copy of the document root; every section lookup starts here.
    /// </summary>
    private readonly JsonElement _root;

    private GoldenData(JsonElement root)
    {
        _root = root;
    }

    public static GoldenData Load(string path)
    {
        using var stream = File.OpenRead(path);
        using var doc = JsonDocument.Parse(stream);
        // Clone is needed because the JsonDocument is disposed when the method returns, which
        // would invalidate an element taken straight from it.
        return new GoldenData(doc.RootElement.Clone());
    }

    /// <summary>
    /// Same as Load but from an in-memory string; malformed JSON throws from JsonDocument.Parse.
    /// </summary>
    public static GoldenData Parse(string json)
    {
        using var doc = JsonDocument.Parse(json);
        return new GoldenData(doc.RootElement.Clone());
    }

    /// <summary>
    /// Walks from start, or the application base directory, up through each parent and loads the
    /// first golden/golden.json found, so the one nearest the start wins; passing the filesystem
    /// root without a match throws FileNotFoundException.
    /// </summary>
    public static GoldenData FromRepo(string? start = null)
    {
        var dir = new DirectoryInfo(start ?? AppContext.BaseDirectory);
        while (dir is not null)
        {
            var candidate = Path.Combine(dir.FullName, "golden", "golden.json");
            if (File.Exists(candidate))
            {
                return Load(candidate);
            }

            dir = dir.Parent;
        }

        throw new FileNotFoundException($"golden/golden.json was not found above {start ?? AppContext.BaseDirectory}");
    }

    public JsonElement Node(string key) =>
        _root.TryGetProperty(key, out var value) ? value : throw new KeyNotFoundException($"golden.json has no '{key}'.");

    /// <summary>
    /// Accepts numbers written either as JSON numbers or as strings; strings use invariant culture
    /// with exponents allowed, so "1.5e3" yields 1500 on any machine locale. Null, bool, object and
    /// array values throw.
    /// </summary>
    public static decimal Dec(JsonElement e) => e.ValueKind switch
    {
        JsonValueKind.String => decimal.Parse(e.GetString()!, NumberStyles.Float, CultureInfo.InvariantCulture),
        JsonValueKind.Number => e.GetDecimal(),
        _ => throw new InvalidOperationException($"'{e.ValueKind}' is not a number."),
    };

    /// <summary>
    /// Strict: a missing property throws KeyNotFoundException from GetProperty.
    /// </summary>
    public static decimal Dec(JsonElement e, string name) => Dec(e.GetProperty(name));

    /// <summary>
    /// A missing property or an explicit null both give null; any other kind goes through Dec and
    /// can throw.
    /// </summary>
    public static decimal? DecOrNull(JsonElement e, string name) =>
        e.TryGetProperty(name, out var v) && v.ValueKind != JsonValueKind.Null ? Dec(v) : null;

    /// <summary>
    /// Lenient: missing or non-string values, numbers included, give an empty string instead of
    /// throwing.
    /// </summary>
    public static string Str(JsonElement e, string name) =>
        e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString()! : string.Empty;

    /// <summary>
    /// Only a JSON number is read; a missing or non-number property returns fallback, while a
    /// fractional number such as 2.5 throws from GetInt32.
    /// </summary>
    public static int Int(JsonElement e, string name, int fallback = 0) =>
        e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : fallback;

    /// <summary>
    /// True only for the literal true; false, missing, the string "true" or the number 1 all read
    /// as false.
    /// </summary>
    public static bool Flag(JsonElement e, string name) => e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.True;

    /// <summary>
    /// Missing or empty text maps to the Unix epoch. Text without an offset is taken as UTC, and
    /// text with an offset is shifted to offset zero while keeping the same instant.
    /// </summary>
    public static DateTimeOffset Date(JsonElement e, string name)
    {
        var raw = Str(e, name);
        return raw.Length > 0
            ? DateTimeOffset.Parse(raw, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal)
            : DateTimeOffset.UnixEpoch;
    }

    /// <summary>
    /// Maps project ids to the key of their shape under the WBS section; lookup is case-sensitive.
    /// </summary>
    public static IReadOnlyDictionary<string, string> Shapes { get; } =
        new Dictionary<string, string>(StringComparer.Ordinal)
        {
            ["nahrain"] = "compound", ["kufa"] = "road", ["mishraq"] = "bridge", ["amir"] = "house", ["schools"] = "program",
        };

    public IReadOnlyList<Talrara.Calc.BoqLine> CalcBoqLines()
    {
        var result = new List<Talrara.Calc.BoqLine>();
        foreach (var l in Node("BOQ").EnumerateArray())
        {
            // The constructor argument order differs from the JSON field names' order; the numeric
            // fields are required while the text fields default to empty.
            result.Add(new Talrara.Calc.BoqLine(Str(l, "code"), Dec(l, "contract"), Dec(l, "variation"), Dec(l, "executed"), Dec(l, "rate"), Str(l, "desc"), Str(l, "unit")));
        }

        return result;
    }

    public Talrara.Calc.BoqTotals BoqTotals() => Compute.Totals(CalcBoqLines());

    public Talrara.Calc.IpcRules IpcRules()
    {
        var rules = Node("IPC_RULES");
        return new Talrara.Calc.IpcRules(Dec(rules, "retention"), Dec(rules, "advanceRecovery"), Dec(rules, "tax"));
    }

    /// <summary>
    /// Read from the same IPC_RULES section as IpcRules but kept out of the rules record.
    /// </summary>
    public decimal Advance() => Dec(Node("IPC_RULES"), "advance");

    public IReadOnlyList<IpcCertificate> IpcHistory()
    {
        var result = new List<IpcCertificate>();
        foreach (var h in Node("IPC_HISTORY").EnumerateArray())
        {
            result.Add(new IpcCertificate(Int(h, "no"), Dec(h, "value"), Str(h, "status")));
        }

        return result;
    }

    public IpcRollup IpcRollup(int no) => Compute.ComputeIpcRollup(IpcHistory(), no, IpcRules());

    public decimal CertifiedValue() => Compute.CertifiedValue(IpcHistory());

    public decimal Collected() => Dec(Node("COLLECTED"));

    public decimal ActualCost() => Dec(Node("ACTUAL_COST"));

    public decimal MarginValue() => Compute.MarginValue(CertifiedValue(), ActualCost());

    public decimal MarginPct() => Compute.MarginPct(CertifiedValue(), ActualCost());

    /// <summary>
    /// Takes the rollup at the last element of IPC_HISTORY, in array order rather than by highest
    /// number, and passes its cumulative net with COLLECTED to Compute.Outstanding; an empty
    /// history throws at history[^1].
    /// </summary>
    public decimal Outstanding()
    {
        var history = IpcHistory();
        var latest = Compute.ComputeIpcRollup(history, history[^1].No, IpcRules());
        return Compute.Outstanding(latest.Cum.Net, Collected());
    }

    /// <summary>
    /// Elements may be numbers or numeric strings, as Dec allows; the planned, actual and label
    /// arrays are read independently, so nothing here checks that their lengths match.
    /// </summary>
    public IReadOnlyList<decimal> PlannedCurve()
    {
        var result = new List<decimal>();
        foreach (var v in Node("CURVE_PLANNED").EnumerateArray())
        {
            result.Add(Dec(v));
        }

        return result;
    }

    public IReadOnlyList<decimal> ActualCurve()
    {
        var result = new List<decimal>();
        foreach (var v in Node("CURVE_ACTUAL").EnumerateArray())
        {
            result.Add(Dec(v));
        }

        return result;
    }

    public IReadOnlyList<string> CurveLabels()
    {
        var result = new List<string>();
        foreach (var v in Node("CURVE_LABELS").EnumerateArray())
        {
            // A JSON null label becomes empty; any other non-string element throws from GetString.
            result.Add(v.GetString() ?? string.Empty);
        }

        return result;
    }

    /// <summary>
    /// Physical/contract pct, i.e. actual progress from the BOQ.
    /// </summary>
    public decimal ProgressPct()
    {
        var totals = BoqTotals();
        // Example: 250 executed against 1000 effective gives 25; a zero effective value returns 0
        // instead of dividing by zero.
        return totals.EffectiveValue == 0 ? 0 : totals.ExecutedValue / totals.EffectiveValue * 100m;
    }

    /// <summary>
    /// An unknown shape key throws KeyNotFoundException from GetProperty.
    /// </summary>
    public IReadOnlyList<Talrara.Calc.WbsNode> WbsRoots(string shape)
    {
        var result = new List<Talrara.Calc.WbsNode>();
        foreach (var n in Node("WBS").GetProperty(shape).EnumerateArray())
        {
            result.Add(ReadNode(n));
        }

        return result;
    }

    /// <summary>
    /// Unknown project ids fall back to the compound shape.
    /// </summary>
    public static string ShapeOf(string projectId) =>
        Shapes.TryGetValue(projectId, out var shape) ? shape : "compound";

    /// <summary>
    /// Recursive: children are read with this same method, and a missing children property gives an
    /// empty list. A present but null repeat throws from GetInt32, unlike value, where null is
    /// allowed.
    /// </summary>
    private static Talrara.Calc.WbsNode ReadNode(JsonElement e) => new()
    {
        Id = Str(e, "id"),
        Name = Str(e, "name"),
        Type = Str(e, "type"),
        Value = DecOrNull(e, "value"),
        Repeat = e.TryGetProperty("repeat", out var r) ? r.GetInt32() : null,
        Children = e.TryGetProperty("children", out var c) ? [.. c.EnumerateArray().Select(ReadNode)] : [],
    };

    public decimal WbsTotal(string projectId) => Compute.RollUpRootsRolled(WbsRoots(ShapeOf(projectId)));

    public IReadOnlyList<Talrara.Calc.SheetLine> SheetLines()
    {
        var result = new List<Talrara.Calc.SheetLine>();
        foreach (var l in Node("SHEET_LINES").EnumerateArray())
        {
            // Only a literal true sets the deduction and pending flags; qty is required.
            result.Add(new Talrara.Calc.SheetLine(Dec(l, "qty"), Flag(l, "deduction"), Flag(l, "pending"), Str(l, "id"), Str(l, "desc")));
        }

        return result;
    }

    public decimal SheetTotal() => Compute.SheetTotal(SheetLines());

    /// <summary>
    /// Combines the ITEM executedBefore figure with the current sheet lines.
    /// </summary>
    public decimal SheetCumulative() => Compute.SheetCumulative(Dec(Node("ITEM"), "executedBefore"), SheetLines());

    public decimal SheetValue() => Compute.SheetValue(SheetLines(), Dec(Node("ITEM"), "rate"));

    /// <summary>
    /// Each of the mix, labour and plant arrays must exist under BUILDUP, or GetProperty throws.
    /// </summary>
    public (IReadOnlyList<RateRow> Mix, IReadOnlyList<RateRow> Labour, IReadOnlyList<RateRow> Plant) Buildup()
    {
        IReadOnlyList<RateRow> Rows(JsonElement b, string key)
        {
            var result = new List<RateRow>();
            foreach (var r in b.GetProperty(key).EnumerateArray())
            {
                result.Add(new RateRow(Dec(r, "qty"), Dec(r, "rate"), Str(r, "name"), Str(r, "unit")));
            }

            return result;
        }

        var b = Node("BUILDUP");
        return (Rows(b, "mix"), Rows(b, "labour"), Rows(b, "plant"));
    }

    public RateResult Rate(RatePercents? pct = null)
    {
        var (mix, labour, plant) = Buildup();
        // Without explicit percents, 5, 8 and 12 are used.
        return Compute.ComputeRate(mix, labour, plant, pct ?? new RatePercents(5m, 8m, 12m));
    }

    public decimal MarkupCapPct() => Dec(Node("MARKUP_CAP_PCT"));

    /// <summary>
    /// A caller-supplied external value replaces the MVB external figure, which is then never read.
    /// </summary>
    public MakeVsBuyResult MakeVsBuy(decimal volume, decimal? external = null)
    {
        var mvb = Node("MVB");
        // Calls Rate with its default percents, so custom percents passed to Rate elsewhere do not
        // affect this comparison.
        var rate = Rate();
        return Compute.ComputeMakeVsBuy(new MakeVsBuyInput(
            rate.MaterialsTotal,
            rate.LabourTotal,
            rate.PlantTotal,
            Dec(mvb, "wastePct"),
            Dec(mvb, "handling"),
            Dec(mvb, "rentalLump"),
            volume,
            external ?? Dec(mvb, "external")));
    }

    /// <summary>
    /// Must be a JSON integer; a string or a fraction throws from GetInt32.
    /// </summary>
    public int StaleDays() => Node("STALE_DAYS").GetInt32();
}
