/*
 * Lists the operation kinds a SyncOp carries; JSON holds the camel-case strings from
 * SyncOpKindValueConverter, not these members' implicit numbers 0 to 19.
 */
namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines SyncOpKind
    /// </summary>
    public enum SyncOpKind
    {
        SaveSheet,
        SaveOnboarding,
        CreateProject,
        CommitImport,
        ApplyPriceSeed,
        UpliftPrices,
        SubmitVariation,
        SubmitIpc,
        IssueIpc,
        CertifyIpc,
        RequestExport,
        DiscardQueued,
        ResolveConflict,
        SaveDailyLog,
        SaveCostLine,
        UpdateCostLine,
        ArchiveCostLine,
        ReviewCostLine,
        AddBoqLine,
        UpdateBoqLine
    }
}
