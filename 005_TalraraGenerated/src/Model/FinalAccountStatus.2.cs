namespace Talrara.Generated.Model;

/// <summary>
/// Whether a final account exists and how far along it is.
/// </summary>
public enum FinalAccountStatus
{
    /// <summary>
    /// No final account has been started.
    /// </summary>
    None = 1,
    /// <summary>
    /// Being prepared; neither party has agreed it.
    /// </summary>
    Draft = 2,
    /// <summary>
    /// Both parties have agreed it.
    /// </summary>
    Agreed = 3,
    /// <summary>
    /// The consultant has certified it.
    /// </summary>
    Certified = 4,
}
