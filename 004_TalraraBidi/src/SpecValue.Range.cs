namespace Talrara.Bidi;

// -------------------------------------------------
// SpecValue.Range --- carried value of a parameter whose unit yields two number tokens.
// -------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// No ordering between FromMetres and ToMetres is enforced; either may be larger.
	/// </summary>
	public sealed record Range (Decimal FromMetres, Decimal ToMetres) : SpecValue;
}
