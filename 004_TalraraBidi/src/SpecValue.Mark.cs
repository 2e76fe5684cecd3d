namespace Talrara.Bidi;

// -------------------------------------------------
// SpecValue.Mark --- carried value of a `Mark` default.
// -------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// Text is held verbatim; value equality compares it ordinally.
	/// </summary>
	public sealed record Mark (String Text) : SpecValue;
}
