namespace Talrara.Bidi;

// ---------------------------------------------------------------------
// SpecValue.Slope --- carried value of a `Slope` default.
// ---------------------------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// As with Scale, a null Denominator stands for a slope given without one.
	/// </summary>
	public sealed record Slope (String? Denominator) : SpecValue;
}
