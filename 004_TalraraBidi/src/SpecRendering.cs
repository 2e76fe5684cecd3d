namespace Talrara.Bidi;

// ---------------------------------------------------------------------
// THE RESOLVED VALUE ------ rendering.
// ---------------------------------------------------------------------

/// <summary>The rendering of a carried value: its token text and unit word.</summary>
public sealed record SpecRendering (String? Token, String? UnitWord = null);
