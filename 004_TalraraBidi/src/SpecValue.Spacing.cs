namespace Talrara.Bidi;

// ---------------------------------------------------------------------
// SpecValue.Spacing --- carried value of an `S` (bar-spacing)
// header-driven value.
// ---------------------------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// Both Dia and SpacingValue are kept as text, so no numeric check or unit conversion happens
	/// here.
	/// </summary>
	public sealed record Spacing (String Dia, String SpacingValue) : SpecValue;
}
