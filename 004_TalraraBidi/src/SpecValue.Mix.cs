using System.Collections.Generic;

namespace Talrara.Bidi;

// ---------------------------------------------------------------------
// SpecValue.Mix --- carried value of a `logical-or` parameter.
// ---------------------------------------------------------------------

public abstract partial record SpecValue
{
	/// <summary>
	/// Parts keeps the alternatives in their given order; an empty list is not rejected here.
	/// </summary>
	public sealed record Mix (IReadOnlyList<String> Parts) : SpecValue;
}
