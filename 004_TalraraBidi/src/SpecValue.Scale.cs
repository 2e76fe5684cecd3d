namespace Talrara.Bidi;

// ---------------------------------------------------------------------
// SpecValue.Scale --- carried value of an `Sc*`, `Sh`, or `Sa`.
// ---------------------------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// Denominator is nullable, so a scale may carry no denominator at all.
	/// </summary>
	public sealed record Scale (String? Denominator) : SpecValue;
}
