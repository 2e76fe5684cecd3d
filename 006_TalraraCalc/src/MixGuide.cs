namespace Talrara.Calc;

/// <summary>Mix design arithmetic: the weight ratio normalisation, exposure-class
/// compliance, the remedy ladder and the plain-concrete design method.</summary>
public static class MixGuide
{
	public const string RaiseGrade = "raise-grade";
	public const string AddCement = "add-cement";
	public const string ReduceWater = "reduce-water";

	/// <summary>The weight ratio normalised onto the cement weight part (returns a zero
	/// triple for a non-positive cement weight).</summary>
	public static decimal[] MixRatio(decimal cement, decimal sand, decimal gravel, decimal bulkDensity)
	{
		// Returning zeros avoids a division by zero on an empty cement part.
		if (cement <= decimal.Zero)
		{
			return new decimal[3];
		}
		return [decimal.One,
			Rounding.RoundRatio(sand * bulkDensity / cement),
			Rounding.RoundRatio(gravel * bulkDensity / cement)];
	}

	/// <summary>Assess one concrete grade against an exposure class (max w/c, min cement,
	/// min fck).</summary>
	public static MixCompliance MixCheck(MixGradeSpec g, MixExposureLimits x)
	{
		ArgumentNullException.ThrowIfNull(g);
		ArgumentNullException.ThrowIfNull(x);
		var wc = x.MaxWc is null || g.Wc <= x.MaxWc.Value;
		var cement = x.MinCement is null || g.Cement >= x.MinCement.Value;
		var strength = g.Fck >= x.MinFck;
		return new MixCompliance(wc, cement, strength, wc && cement && strength);
	}

	/// <summary>The cement weight part required for a grade to meet both the minimum
	/// cement and the maximum w/c without lowering strength.</summary>
	private static decimal CementFor(decimal cement, decimal water, MixExposureLimits x)
	{
		var c = cement;
		if (x.MinCement is { } m && m > c)
		{
			c = m;
		}
		if (x.MaxWc is { } w && w > decimal.Zero)
		{
			// Rounding the cement up (and the water down in the reduce-water remedy) keeps the
			// resulting w/c at or under the limit; e.g. water 180 with max w/c 0.45 needs 400.
			var need = Rounding.CeilWhole(water / w);
			if (need > c)
			{
				c = need;
			}
		}
		return c;
	}

	/// <summary>The ways out of a mix that misses an exposure class: a compliant higher
	/// grade from the ladder (or, on a strength shortfall, the first grade meeting the
	/// strength with its cement pinned to the limits), then added cement and reduced
	/// water when the strength is already met.</summary>
	public static IReadOnlyList<MixRemedy> MixRemedies(MixGradeSpec g, MixExposureLimits x, IReadOnlyList<MixGradeSpec> grades)
	{
		ArgumentNullException.ThrowIfNull(g);
		ArgumentNullException.ThrowIfNull(x);
		ArgumentNullException.ThrowIfNull(grades);
		var v = MixCheck(g, x);
		var list = new List<MixRemedy>(3);
		if (v.Compliant)
		{
			return list;
		}
		// the first rung above fck whose (wc,cement) passes every limit.
		var rung = grades.FirstOrDefault(h => h.Fck > g.Fck && MixCheck(h, x).Compliant);
		if (rung is not null)
		{
			list.Add(new MixRemedy(
				RaiseGrade,
				rung.Id,
				rung.Cement,
				rung.Water,
				rung.Water / rung.Cement,
				decimal.Zero,
				decimal.Zero));
		}
		else if (!v.Strength && grades.FirstOrDefault(h => h.Fck >= x.MinFck) is { } q)
		{
			var cement = CementFor(q.Cement, q.Water, x);
			list.Add(new MixRemedy(RaiseGrade, q.Id, cement, q.Water, q.Water / cement, decimal.Zero, decimal.Zero));
		}
		// Adding cement or cutting water cannot fix a strength shortfall, so these remedies are
		// offered only when fck is already met.
		if (v.Strength)
		{
			var fixedCement = CementFor(g.Cement, g.Water, x);
			if (fixedCement > g.Cement)
			{
				list.Add(new MixRemedy(
					AddCement,
					g.Id,
					fixedCement,
					g.Water,
					g.Water / fixedCement,
					fixedCement - g.Cement,
					decimal.Zero));
			}
			// Cutting water is offered only when the cement floor already holds; otherwise
			// AddCement covers both limits.
			if (!v.Wc && v.Cement && x.MaxWc is { } mw)
			{
				// Cement is kept and water cut to the limit; the percentage is the water saving
				// relative to the current water.
				var water = Rounding.FloorWhole(mw * g.Cement);
				list.Add(new MixRemedy(
					ReduceWater,
					g.Id,
					g.Cement,
					water,
					water / g.Cement,
					decimal.Zero,
					(g.Water - water) / g.Water * 100));
			}
		}
		return list;
	}

	/// <summary>Whether a parked fix would now satisfy BOTH floors and the strength class
	/// against the exposure class.</summary>
	public static bool RemedyCompliant(MixRemedy r, int fck, MixExposureLimits x)
	{
		ArgumentNullException.ThrowIfNull(r);
		ArgumentNullException.ThrowIfNull(x);
		// The fck is passed separately because a remedy record carries no strength of its own.
		return (x.MaxWc is null || r.Wc <= x.MaxWc.Value)
			&& (x.MinCement is null || r.Cement >= x.MinCement.Value)
			&& fck >= x.MinFck;
	}

	/// <summary>The target mean strength f'cr: fck plus the margin of the rule's band,
	/// or fck scaled by the high factor above the middle band.</summary>
	public static decimal MixFcr(decimal fck, MixFcrRule r)
	{
		ArgumentNullException.ThrowIfNull(r);
		if (fck < r.LowBelowFck)
		{
			return fck + r.LowAdd;
		}
		// Boundaries: fck exactly at LowBelowFck falls in the middle band, and fck equal to
		// MidUpToFck stays in it.
		if (fck <= r.MidUpToFck)
		{
			return fck + r.MidAdd;
		}
		return fck * r.HighFactor + r.HighAdd;
	}

	/// <summary>The required w/c interpolated from the (f′cr/w/c) table (consecutive-
	/// segment LINEAR between anchors; clamped to the first row below it and to the last
	/// row above it, the latter reported as extrapolated); empty → zero, not
	/// reported.</summary>
	public static (decimal Wc, bool Extrapolated) MixWcFor(decimal fcr, IReadOnlyList<MixWcPoint> table)
	{
		ArgumentNullException.ThrowIfNull(table);
		if (table.Count == 0)
		{
			return (decimal.Zero, false);
		}
		if (fcr <= table[0].Fcr)
		{
			return (table[0].Wc, false);
		}
		if (fcr > table[^1].Fcr)
		{
			return (table[^1].Wc, true);
		}
		for (var i = 1; i < table.Count; i++)
		{
			var lo = table[i - 1];
			var hi = table[i];
			if (fcr <= hi.Fcr)
			{
				// Linear between the bracketing rows; e.g. rows (20, 0.70) and (30, 0.60) give
				// 0.65 at fcr 25. Rows must be sorted by ascending Fcr, and two rows with equal
				// Fcr only work if fcr never falls strictly between them, since equal Fcr would
				// divide by zero.
				return (lo.Wc + (hi.Wc - lo.Wc) * (fcr - lo.Fcr) / (hi.Fcr - lo.Fcr), false);
			}
		}
		// Reached only when no row bounds fcr, which cannot happen after the checks above if the
		// rows are sorted.
		return (table[^1].Wc, true);
	}

	/// <summary>One plain-concrete design from the constants: cement rounded to whole
	/// units, fine and coarse parts and w/c rounded to their configured decimals; the
	/// design's own w/c is kept unrounded; no mutation.</summary>
	public static MixPlainDesign MixPlain(MixGradeSpec g, MixPlainConstants c)
	{
		ArgumentNullException.ThrowIfNull(g);
		ArgumentNullException.ThrowIfNull(c);
		var fcr = MixFcr(g.Fck, c.Fcr);
		var (w, extrapolated) = MixWcFor(fcr, c.WcTable);
		var water = c.WaterKg;
		// A zero w/c (empty table) divides by zero here; the table is expected to be non-empty
		// with positive w/c values.
		var cement = water / w;
		var coarse = c.CoarseBulkVolume * c.CoarseDryRoddedDensity;
		// Absolute volumes per cubic metre: water at density 1000, cement and coarse at their
		// specific gravity times 1000, air as a fraction; whatever is left is fine aggregate,
		// converted back to mass by the fine specific gravity.
		var fineVolume = (decimal.One - water / 1000 - cement / (c.SgCement * 1000) - coarse / (c.SgCoarse * 1000) - c.AirPct / 100) * c.SgFine * 1000;
		return new MixPlainDesign(
			new MixGradeSpec(
				g.Id,
				g.StrengthClass,
				g.Fck,
				Rounding.RoundMix(cement, 0),
				Rounding.RoundMix(fineVolume / c.SandBulkDensity, c.AggregateDecimals),
				Rounding.RoundMix(coarse / c.GravelBulkDensity, c.AggregateDecimals),
				water,
				Rounding.RoundMix(w, c.WcDecimals)),
			fcr,
			w,
			extrapolated,
			coarse,
			Rounding.RoundMix(fineVolume, 0));
	}
}

/// <summary>The f′cr margin rule: an additive margin below LowBelowFck, another up to
/// MidUpToFck, and a factor plus HighAdd above it.</summary>
public sealed record MixFcrRule(decimal LowBelowFck, decimal LowAdd, decimal MidUpToFck, decimal MidAdd, decimal HighFactor, decimal HighAdd);
/// <summary>One (f-cm, water/cement) anchor of the interpolation table.</summary>
public sealed record MixWcPoint(decimal Fcr, decimal Wc);
/// <summary>The supplied constants of the plain-concrete design method: the mix
/// scalars, the specific gravities and bulk densities, the rounding decimals, the f′cr
/// rule and the w/c interpolation table.</summary>
public sealed record MixPlainConstants(
	decimal WaterKg,
	decimal AirPct,
	decimal NmsaMm,
	decimal SlumpMinMm,
	decimal SlumpMaxMm,
	decimal FineFm,
	decimal CoarseBulkVolume,
	decimal CoarseDryRoddedDensity,
	decimal SgCement,
	decimal SgCoarse,
	decimal SgFine,
	decimal SandBulkDensity,
	decimal GravelBulkDensity,
	int WcDecimals,
	int AggregateDecimals,
	MixFcrRule Fcr,
	IReadOnlyList<MixWcPoint> WcTable);
