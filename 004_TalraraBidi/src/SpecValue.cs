namespace Talrara.Bidi;

// A SpecValue is what a SpecToken resolves to: each Unit is paired with the specific
// kind of value it carries. The kinds are nested sealed records, one per file.

/// <summary>Base for a resolved parameter's carried value.</summary>
public abstract partial record SpecValue
{
    /// <summary>
    /// The private protected constructor keeps derivation inside this assembly and the record, so
    /// the nested kinds are the only carried values.
    /// </summary>
    private protected SpecValue() {}
}
