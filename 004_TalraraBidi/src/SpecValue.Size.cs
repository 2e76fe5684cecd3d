namespace Talrara.Bidi;

// -------------------------------------------------
// SpecValue.Size --- carried value of an `N` header-driven
// value: the size text and its header unit word.
// -------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// UnitWord defaults to null when no header unit word applies; Text stays as written, unparsed.
	/// </summary>
	public sealed record Size (String Text, String? UnitWord = null) : SpecValue;
}
