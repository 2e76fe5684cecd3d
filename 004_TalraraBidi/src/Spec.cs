/*
 * Maps each SpecValue subtype to a SpecRendering by pattern matching, building compact text such
 * as ratios, bar spacings and chainage ranges.
 */
namespace Talrara.Bidi;

public static class Spec
{
    public static SpecRendering RenderSpec(SpecValue v)
    {
        ArgumentNullException.ThrowIfNull(v);
        switch (v) {
            // Parts are joined with colons, so parts 1, 2, 4 give "1:2:4".
            case SpecValue.Mix m: return new SpecRendering(string.Join(":", m.Parts));
            case SpecValue.Size z: return new SpecRendering(z.Text, z.UnitWord);
            case SpecValue.Spacing s: return new SpecRendering("Ø" + s.Dia + "@" + s.SpacingValue);
            case SpecValue.Scale s: return new SpecRendering("1:" + s.Denominator);
            case SpecValue.Slope s: return new SpecRendering("1:" + s.Denominator);
            case SpecValue.Grade g: return new SpecRendering("C" + g.Cylinder + "/" + g.Cube);
            case SpecValue.Chainage c: return new SpecRendering(BidiText.Chainage(c.Metres));
            // Both ends go through BidiText.Chainage and are joined by a spaced en dash, whereas
            // Band uses an unspaced one.
            case SpecValue.Range r: return new SpecRendering(BidiText.Chainage(r.FromMetres) + " – " + BidiText.Chainage(r.ToMetres));
            case SpecValue.Band b: return new SpecRendering(b.From + "–" + b.To);
            case SpecValue.Mark k: return new SpecRendering(k.Text);
            // Unmatched subtypes throw instead of rendering.
            default: throw new ArgumentOutOfRangeException(nameof(v), v, "unknown SpecValue");
        }
    }

    /// <summary>
    /// The optional "#" digits drop trailing zeros, so 2.500m gives "2.5" and 3.0m gives "3".
    /// Invariant culture keeps "." as the separator.
    /// </summary>
    public static string Part(decimal value) =>
        value.ToString("0.###############", System.Globalization.CultureInfo.InvariantCulture);
}
