// One displayable project template: the shape it starts from, its label and hint,
// and how many nodes it holds.
namespace Talrara.App.Data;

/// <summary>
/// NodeCount is a plain int, never checked against the shape here.
/// </summary>
public sealed record ProjectTemplate(string Shape, string Label, string Hint, int NodeCount);
