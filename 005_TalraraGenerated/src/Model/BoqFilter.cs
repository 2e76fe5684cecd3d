namespace Talrara.Generated.Model;

/// <summary>
/// Which rows.
/// </summary>
public enum BoqFilter
{
    /// <summary>
    /// Over quantity.
    /// </summary>
    Over = 1,
    /// <summary>
    /// Near limit.
    /// </summary>
    Near = 2,
    /// <summary>
    /// Has a change order.
    /// </summary>
    Variation = 3,
    /// <summary>
    /// Not yet started.
    /// </summary>
    NotStarted = 4,
    /// <summary>
    /// Unplaced quantity — the money on quantity work is not yet on any branch.
    /// </summary>
    Unplaced = 5,
}
