namespace Talrara.Bidi;

// ---------------------------------------------------------------------
// SpecValue.Grade --- carried value of an `Fck` / `Fct` grade.
// ---------------------------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// Cylinder and Cube are each optional, so either grade or both may be absent.
	/// </summary>
	public sealed record Grade (String? Cylinder, String? Cube) : SpecValue;
}
