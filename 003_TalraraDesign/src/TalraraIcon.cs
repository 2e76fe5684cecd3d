/*
 * Draws one named icon as a stroked path on a fixed 24-unit grid inside a Viewbox that scales it
 * uniformly to the requested size. Every property setter, theme change and Loaded event re-runs
 * Render, which resizes the box, looks up geometry only for glyphs Icons knows, and restrokes from
 * the brush key.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Path = Microsoft.UI.Xaml.Shapes.Path;

namespace Talrara.Design;

/// <summary>
/// One of the drawn icons (<see cref="Icons"/>), stroked on its 24-unit grid and scaled to
/// <see cref="Size"/>. An unknown glyph draws nothing.
/// </summary>
public sealed class TalraraIcon : UserControl
{
    /// <summary>
    /// The Viewbox scales the stroke along with the geometry, so at size 48 this 1.5-unit stroke
    /// draws 3 units wide.
    /// </summary>
    private readonly Path _path = new()
    {
        StrokeThickness = 1.5,
        StrokeStartLineCap = PenLineCap.Round,
        StrokeEndLineCap = PenLineCap.Round,
        StrokeLineJoin = PenLineJoin.Round,
    };
    private readonly Viewbox _box;
    private double _size = Tokens.IconMd;
    private string _glyph = string.Empty;
    private string _brushKey = Tokens.Brush.InkPrimary;

    public TalraraIcon()
    {
        var grid = new Grid { Width = 24, Height = 24 };
        grid.Children.Add(_path);
        _box = new Viewbox { Child = grid, Stretch = Stretch.Uniform };
        Content = _box;
        IsTabStop = false;
        ActualThemeChanged += (_, _) => Render();
        // Rendering again once the element is in the tree lets the lookups that take this element
        // run with it placed.
        Loaded += (_, _) => Render();
        Render();
    }

    public double Size { get => _size; set { _size = value; Render(); } }

    public string Glyph { get => _glyph; set { _glyph = value ?? string.Empty; Render(); } }

    public string BrushKey { get => _brushKey; set { _brushKey = value ?? Tokens.Brush.InkPrimary; Render(); } }

    private void Render()
    {
        _box.Width = _size;
        _box.Height = _size;
        _path.Data = Icons.Has(_glyph) ? TalraraTheme.Geometry(this, _glyph) : null;
        // A key that finds no brush leaves the previous stroke in place rather than clearing it.
        if (TalraraTheme.Brush(this, _brushKey) is { } brush) _path.Stroke = brush;
    }

    /// <summary>
    /// Each initializer assignment goes through a setter, so Render runs once per property; a null
    /// brushKey falls back to primary ink.
    /// </summary>
    public static TalraraIcon Of(string glyph, double size = Tokens.IconMd, string? brushKey = null) =>
        new() { Glyph = glyph, Size = size, BrushKey = brushKey ?? Tokens.Brush.InkPrimary };

    /// <summary>The icon ink for a tone: the tone's signal brush.</summary>
    public static string BrushFor(Tone tone) => TalraraTheme.BrushKeyFor(tone);
}
