namespace Talrara.Generated.Model;

/// <summary>
/// The single next income-bearing event.
/// </summary>
public enum FinalNextStep
{
    /// <summary>
    /// None is 6, not zero, so default zero is unnamed.
    /// </summary>
    Prepare = 1,
    Agree = 2,
    Certify = 3,
    ReleaseHandover = 4,
    ReleaseDlp = 5,
    None = 6,
}
