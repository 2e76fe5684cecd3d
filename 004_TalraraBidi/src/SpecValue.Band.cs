namespace Talrara.Bidi;

// -------------------------------------------------
// SpecValue.Band --- carried value of a band parameter.
// -------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// A null To leaves the band open at its upper end.
	/// </summary>
	public sealed record Band (String From, String? To) : SpecValue;
}
