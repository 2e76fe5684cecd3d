/*
 * Maps SyncOpKind members to and from their camel-case JSON strings. FromString and
 * FromStringOrDefault test the input against each string in member order and return on the first
 * match. They differ only when nothing matches: the first throws, the second returns null.
 * ToJsonValue is the reverse mapping. The three tables are written out separately, so a new
 * SyncOpKind member needs a line in each, or it will fail to read or write.
 */
#pragma warning disable CS8618, CS8603, CS8625

using System;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines SyncOpKind
    /// </summary>
    public static class SyncOpKindValueConverter
    {
        /// <summary>
        /// Returns the <see cref="SyncOpKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SyncOpKind FromString(string value)
        {
            // string.Equals compares ordinally and with case, so "saveSheet" maps to SaveSheet but
            // "SaveSheet" matches nothing; value must not be null, since calling Equals on null
            // throws NullReferenceException.
            if (value.Equals("saveSheet"))
                return SyncOpKind.SaveSheet;

            if (value.Equals("saveOnboarding"))
                return SyncOpKind.SaveOnboarding;

            if (value.Equals("createProject"))
                return SyncOpKind.CreateProject;

            if (value.Equals("commitImport"))
                return SyncOpKind.CommitImport;

            if (value.Equals("applyPriceSeed"))
                return SyncOpKind.ApplyPriceSeed;

            if (value.Equals("upliftPrices"))
                return SyncOpKind.UpliftPrices;

            if (value.Equals("submitVariation"))
                return SyncOpKind.SubmitVariation;

            if (value.Equals("submitIpc"))
                return SyncOpKind.SubmitIpc;

            if (value.Equals("issueIpc"))
                return SyncOpKind.IssueIpc;

            if (value.Equals("certifyIpc"))
                return SyncOpKind.CertifyIpc;

            if (value.Equals("requestExport"))
                return SyncOpKind.RequestExport;

            if (value.Equals("discardQueued"))
                return SyncOpKind.DiscardQueued;

            if (value.Equals("resolveConflict"))
                return SyncOpKind.ResolveConflict;

            if (value.Equals("saveDailyLog"))
                return SyncOpKind.SaveDailyLog;

            if (value.Equals("saveCostLine"))
                return SyncOpKind.SaveCostLine;

            if (value.Equals("updateCostLine"))
                return SyncOpKind.UpdateCostLine;

            if (value.Equals("archiveCostLine"))
                return SyncOpKind.ArchiveCostLine;

            if (value.Equals("reviewCostLine"))
                return SyncOpKind.ReviewCostLine;

            if (value.Equals("addBoqLine"))
                return SyncOpKind.AddBoqLine;

            if (value.Equals("updateBoqLine"))
                return SyncOpKind.UpdateBoqLine;

            // An unmatched string throws NotImplementedException rather than JsonException, with
            // the value quoted in the message.
            throw new NotImplementedException($"Could not convert value to type SyncOpKind: '{value}'");
        }

        /// <summary>
        /// Returns the <see cref="SyncOpKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SyncOpKind? FromStringOrDefault(string value)
        {
            // Same table as FromString; the SyncOpKind and SyncOpKind? JSON converters call this
            // version and turn its null result into JsonException themselves.
            if (value.Equals("saveSheet"))
                return SyncOpKind.SaveSheet;

            if (value.Equals("saveOnboarding"))
                return SyncOpKind.SaveOnboarding;

            if (value.Equals("createProject"))
                return SyncOpKind.CreateProject;

            if (value.Equals("commitImport"))
                return SyncOpKind.CommitImport;

            if (value.Equals("applyPriceSeed"))
                return SyncOpKind.ApplyPriceSeed;

            if (value.Equals("upliftPrices"))
                return SyncOpKind.UpliftPrices;

            if (value.Equals("submitVariation"))
                return SyncOpKind.SubmitVariation;

            if (value.Equals("submitIpc"))
                return SyncOpKind.SubmitIpc;

            if (value.Equals("issueIpc"))
                return SyncOpKind.IssueIpc;

            if (value.Equals("certifyIpc"))
                return SyncOpKind.CertifyIpc;

            if (value.Equals("requestExport"))
                return SyncOpKind.RequestExport;

            if (value.Equals("discardQueued"))
                return SyncOpKind.DiscardQueued;

            if (value.Equals("resolveConflict"))
                return SyncOpKind.ResolveConflict;

            if (value.Equals("saveDailyLog"))
                return SyncOpKind.SaveDailyLog;

            if (value.Equals("saveCostLine"))
                return SyncOpKind.SaveCostLine;

            if (value.Equals("updateCostLine"))
                return SyncOpKind.UpdateCostLine;

            if (value.Equals("archiveCostLine"))
                return SyncOpKind.ArchiveCostLine;

            if (value.Equals("reviewCostLine"))
                return SyncOpKind.ReviewCostLine;

            if (value.Equals("addBoqLine"))
                return SyncOpKind.AddBoqLine;

            if (value.Equals("updateBoqLine"))
                return SyncOpKind.UpdateBoqLine;

            // Any string not listed above, including a differently cased one, ends here with null.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="SyncOpKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(SyncOpKind value)
        {
            // Members are compared by value, so SaveSheet, whose implicit number is 0, gives
            // "saveSheet" whatever order these checks are in.
            if (value == SyncOpKind.SaveSheet)
                return "saveSheet";

            if (value == SyncOpKind.SaveOnboarding)
                return "saveOnboarding";

            if (value == SyncOpKind.CreateProject)
                return "createProject";

            if (value == SyncOpKind.CommitImport)
                return "commitImport";

            if (value == SyncOpKind.ApplyPriceSeed)
                return "applyPriceSeed";

            if (value == SyncOpKind.UpliftPrices)
                return "upliftPrices";

            if (value == SyncOpKind.SubmitVariation)
                return "submitVariation";

            if (value == SyncOpKind.SubmitIpc)
                return "submitIpc";

            if (value == SyncOpKind.IssueIpc)
                return "issueIpc";

            if (value == SyncOpKind.CertifyIpc)
                return "certifyIpc";

            if (value == SyncOpKind.RequestExport)
                return "requestExport";

            if (value == SyncOpKind.DiscardQueued)
                return "discardQueued";

            if (value == SyncOpKind.ResolveConflict)
                return "resolveConflict";

            if (value == SyncOpKind.SaveDailyLog)
                return "saveDailyLog";

            if (value == SyncOpKind.SaveCostLine)
                return "saveCostLine";

            if (value == SyncOpKind.UpdateCostLine)
                return "updateCostLine";

            if (value == SyncOpKind.ArchiveCostLine)
                return "archiveCostLine";

            if (value == SyncOpKind.ReviewCostLine)
                return "reviewCostLine";

            if (value == SyncOpKind.AddBoqLine)
                return "addBoqLine";

            if (value == SyncOpKind.UpdateBoqLine)
                return "updateBoqLine";

            // Reached only for a number with no named member, such as (SyncOpKind)20, because the
            // checks above cover all twenty members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
