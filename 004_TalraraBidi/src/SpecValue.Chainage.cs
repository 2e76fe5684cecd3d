namespace Talrara.Bidi;

// -------------------------------------------------
// SpecValue.Chainage --- carried value of a chainage parameter; a single number, not a range.
// -------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// Decimal holds metres exactly, so chainage text round-trips without binary rounding.
	/// </summary>
	public sealed record Chainage (Decimal Metres) : SpecValue;
}
