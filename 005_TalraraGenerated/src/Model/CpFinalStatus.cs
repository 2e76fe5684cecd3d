namespace Talrara.Generated.Model;

/// <summary>
/// Gets or Sets CpFinalStatus
/// </summary>
public enum CpFinalStatus
{
    /// <summary>
    /// Enum CpFinalStatusDraft for "draft"
    /// </summary>
    CpFinalStatusDraft,

    /// <summary>
    /// Enum CpFinalStatusEngineerSigned for "engineer-signed"
    /// </summary>
    CpFinalStatusEngineerSigned,

    /// <summary>
    /// Enum CpFinalStatusOwnerSigned for "owner-signed"
    /// </summary>
    CpFinalStatusOwnerSigned
}
