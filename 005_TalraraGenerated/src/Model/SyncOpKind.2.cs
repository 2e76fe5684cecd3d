/*
 * Twenty sync operation kinds numbered 1 to 20 without gaps; the default 0 matches none, and
 * adding a new kind as 21 leaves every existing number unchanged.
 */
namespace Talrara.Generated.Model;

public enum SyncOpKind { SaveSheet = 1, SaveOnboarding = 2, CreateProject = 3, CommitImport = 4, ApplyPriceSeed = 5, UpliftPrices = 6, SubmitVariation = 7, SubmitIpc = 8, IssueIpc = 9, CertifyIpc = 10, RequestExport = 11, DiscardQueued = 12, ResolveConflict = 13, SaveDailyLog = 14, SaveCostLine = 15, UpdateCostLine = 16, ArchiveCostLine = 17, ReviewCostLine = 18, AddBoqLine = 19, UpdateBoqLine = 20 }
