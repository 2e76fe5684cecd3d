namespace Talrara.App.V5;

/// <summary>
/// The bounds a typed quantity, rate, amount or count must keep — the same limits the server's
/// schema puts on them: a quantity has up to 12 whole digits and 3 decimals, a rate is a whole
/// number of up to 12 digits, an amount and a line (quantity × rate) up to 15 whole digits.
/// Reading the text goes through <see cref="EntryNumbers.Parse"/>, so Eastern-Arabic digits count.
/// </summary>
public static class EntryBounds
{
    public const decimal QtyMax = 999_999_999_999.999m;
    public const decimal RateMax = 999_999_999_999m;
    public const decimal AmountMax = 999_999_999_999_999m;
    public const decimal LineMax = 999_999_999_999_999m;

    /// <summary>Why a value fails; <see cref="Ok"/> when it holds.</summary>
    public enum Rule
    {
        Ok,
        Required,
        NotNumber,
        QtyNegative,
        QtyPositive,
        QtyDecimals,
        QtyMax,
        RateNegative,
        RatePositive,
        RateWhole,
        RateMax,
        AmountNegative,
        AmountPositive,
        AmountWhole,
        AmountMax,
        LineMax,
    }

    /// <summary>The verdict on one typed value: the rule it broke, the limit that rule names, and
    /// the value read (null when blank or unreadable).</summary>
    public sealed record Check(Rule Rule, decimal? Value, decimal? Max = null)
    {
        public bool Ok => Rule == Rule.Ok;
    }

    /// <summary>A quantity: blank passes unless <paramref name="required"/>; negative never;
    /// zero only when not <paramref name="positive"/>; at most three decimals.</summary>
    public static Check Qty(string? text, bool required = false, bool positive = false)
    {
        if (Read(text, required) is { } early) return early;
        decimal v = EntryNumbers.Parse(text)!.Value;
        if (v < 0) return new Check(Rule.QtyNegative, v);
        if (positive && v == 0) return new Check(Rule.QtyPositive, v);
        if (decimal.Round(v, 3) != v) return new Check(Rule.QtyDecimals, v);
        if (v > QtyMax) return new Check(Rule.QtyMax, v, QtyMax);
        return new Check(Rule.Ok, v);
    }

    /// <summary>A rate in whole dinars: blank passes unless <paramref name="required"/>; negative
    /// never; zero only when not <paramref name="positive"/>.</summary>
    public static Check Rate(string? text, bool required = false, bool positive = false)
    {
        if (Read(text, required) is { } early) return early;
        decimal v = EntryNumbers.Parse(text)!.Value;
        if (v < 0) return new Check(Rule.RateNegative, v);
        if (positive && v == 0) return new Check(Rule.RatePositive, v);
        if (decimal.Truncate(v) != v) return new Check(Rule.RateWhole, v);
        if (v > RateMax) return new Check(Rule.RateMax, v, RateMax);
        return new Check(Rule.Ok, v);
    }

    /// <summary>An amount: blank passes unless <paramref name="required"/>; negative never; zero
    /// only when not <paramref name="positive"/>; fils only when <paramref name="fraction"/>.</summary>
    public static Check Amount(string? text, bool required = false, bool positive = false, bool fraction = true)
    {
        if (Read(text, required) is { } early) return early;
        decimal v = EntryNumbers.Parse(text)!.Value;
        if (v < 0) return new Check(Rule.AmountNegative, v);
        if (positive && v == 0) return new Check(Rule.AmountPositive, v);
        if (!fraction && decimal.Truncate(v) != v) return new Check(Rule.AmountWhole, v);
        if (v > AmountMax) return new Check(Rule.AmountMax, v, AmountMax);
        return new Check(Rule.Ok, v);
    }

    /// <summary>A whole count within [<paramref name="min"/>, <paramref name="max"/>]; null when
    /// blank, unreadable, fractional or outside.</summary>
    public static int? Count(string? text, int min, int max)
    {
        if (EntryNumbers.Parse(text) is not { } v || decimal.Truncate(v) != v || v < min || v > max) return null;
        return (int)v;
    }

    /// <summary>A line's amount, quantity × rate, against its limit.</summary>
    public static Rule Line(decimal qty, decimal rate)
    {
        // The product is taken in decimal, which throws past its range long after the limit; the
        // limit is checked against the quotient first so no product is taken out of range.
        if (qty != 0 && rate != 0 && Math.Abs(rate) > LineMax / Math.Abs(qty)) return Rule.LineMax;
        return Rule.Ok;
    }

    /// <summary>The copy key that words a rule (<c>shell:entry.bounds.qtyMax</c> …).</summary>
    public static string Key(Rule rule)
    {
        string name = rule.ToString();
        return "shell:entry.bounds." + char.ToLowerInvariant(name[0]) + name[1..];
    }

    /// <summary>The limit a rule names, for the figure shown beside its words.</summary>
    public static decimal? MaxOf(Rule rule) => rule switch
    {
        Rule.QtyMax => QtyMax,
        Rule.RateMax => RateMax,
        Rule.AmountMax => AmountMax,
        Rule.LineMax => LineMax,
        _ => null,
    };

    private static Check? Read(string? text, bool required)
    {
        if (string.IsNullOrWhiteSpace(text)) return new Check(required ? Rule.Required : Rule.Ok, null);
        return EntryNumbers.Parse(text) is null ? new Check(Rule.NotNumber, null) : null;
    }
}
